using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using Belsarex.indface2x.Devices;
using System.Windows.Forms.DataVisualization.Charting;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // 
            // txtmV4
            // 
            this.txtmV4.Name = "txtmV4";
            this.txtmV4.Size = new System.Drawing.Size(70, 20);
            this.txtmV4.TabIndex = 28;
            this.txtmV4.Tag = "4";
            this.txtmV4.Visible = false;
            // 
            // txtmV3
            // 
            this.txtmV3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV3.Location = new System.Drawing.Point(227, 108);
            this.txtmV3.Name = "txtmV3";
            this.txtmV3.Size = new System.Drawing.Size(70, 20);
            this.txtmV3.TabIndex = 27;
            this.txtmV3.Tag = "3";
            this.txtmV3.Visible = false;
            // 
            // txtmV2
            // 
            this.txtmV2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV2.Location = new System.Drawing.Point(227, 81);
            this.txtmV2.Name = "txtmV2";
            this.txtmV2.Size = new System.Drawing.Size(70, 20);
            this.txtmV2.TabIndex = 26;
            this.txtmV2.Tag = "2";
            this.txtmV2.Visible = false;
            // 
            // txtmV1
            // 
            this.txtmV1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV1.Location = new System.Drawing.Point(227, 54);
            this.txtmV1.Name = "txtmV1";
            this.txtmV1.Size = new System.Drawing.Size(70, 20);
            this.txtmV1.TabIndex = 5;
            this.txtmV1.Tag = "1";
            this.txtmV1.Visible = false;
            // 
            // btnWizardCancel
            // 
            this.btnWizardCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnWizardCancel.Location = new System.Drawing.Point(266, 167);
            this.btnWizardCancel.Name = "btnWizardCancel";
            this.btnWizardCancel.Size = new System.Drawing.Size(132, 29);
            this.btnWizardCancel.TabIndex = 38;
            this.btnWizardCancel.Tag = "100";
            this.btnWizardCancel.Text = "cancel";
            this.btnWizardCancel.UseVisualStyleBackColor = true;
            this.btnWizardCancel.Click += new System.EventHandler(this.btnWizardCancel_Click);
            // 
            // btnWizardCalculate
            // 
            this.btnWizardCalculate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnWizardCalculate.Location = new System.Drawing.Point(102, 167);
            this.btnWizardCalculate.Name = "btnWizardCalculate";
            this.btnWizardCalculate.Size = new System.Drawing.Size(132, 29);
            this.btnWizardCalculate.TabIndex = 37;
            this.btnWizardCalculate.Tag = "100";
            this.btnWizardCalculate.Text = "calculate";
            this.btnWizardCalculate.UseVisualStyleBackColor = true;
            this.btnWizardCalculate.Click += new System.EventHandler(this.btnWizardCalculate_Click);
            // 
            // txtWizardCapacity
            // 
            this.txtWizardCapacity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtWizardCapacity.Location = new System.Drawing.Point(102, 135);
            this.txtWizardCapacity.Name = "txtWizardCapacity";
            this.txtWizardCapacity.Size = new System.Drawing.Size(70, 21);
            this.txtWizardCapacity.TabIndex = 2;
            this.txtWizardCapacity.Tag = "100";
            this.txtWizardCapacity.Enter += new System.EventHandler(CalibrationControlsDescription);
            // 
            // lblWizardCapacity
            // 
            this.lblWizardCapacity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblWizardCapacity.Location = new System.Drawing.Point(10, 135);
            this.lblWizardCapacity.Name = "lblWizardCapacity";
            this.lblWizardCapacity.Size = new System.Drawing.Size(80, 19);
            this.lblWizardCapacity.TabIndex = 21;
            this.lblWizardCapacity.Tag = "100";
            this.lblWizardCapacity.Text = "Capacity";
            this.lblWizardCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWizardUnit
            // 
            this.lblWizardUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblWizardUnit.Location = new System.Drawing.Point(10, 93);
            this.lblWizardUnit.Name = "lblWizardUnit";
            this.lblWizardUnit.Size = new System.Drawing.Size(80, 19);
            this.lblWizardUnit.TabIndex = 19;
            this.lblWizardUnit.Tag = "100";
            this.lblWizardUnit.Text = "Unit";
            this.lblWizardUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbWizardUnit
            // 
            this.cmbWizardUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWizardUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbWizardUnit.FormattingEnabled = true;
            this.cmbWizardUnit.Location = new System.Drawing.Point(102, 93);
            this.cmbWizardUnit.Name = "cmbWizardUnit";
            this.cmbWizardUnit.Size = new System.Drawing.Size(70, 23);
            this.cmbWizardUnit.TabIndex = 1;
            this.cmbWizardUnit.Tag = "100";
            this.cmbWizardUnit.Enter += new System.EventHandler(CalibrationControlsDescription);
            this.cmbWizardUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbWizardUnit_KeyPress);
            // 
            // lblWizardQty
            // 
            this.lblWizardQty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblWizardQty.Location = new System.Drawing.Point(10, 52);
            this.lblWizardQty.Name = "lblWizardQty";
            this.lblWizardQty.Size = new System.Drawing.Size(80, 19);
            this.lblWizardQty.TabIndex = 17;
            this.lblWizardQty.Tag = "100";
            this.lblWizardQty.Text = "Loadcell Qty";
            this.lblWizardQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLoadcellQty
            // 
            this.cmbLoadcellQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoadcellQty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbLoadcellQty.FormattingEnabled = true;
            this.cmbLoadcellQty.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbLoadcellQty.Location = new System.Drawing.Point(102, 52);
            this.cmbLoadcellQty.Name = "cmbLoadcellQty";
            this.cmbLoadcellQty.Size = new System.Drawing.Size(70, 23);
            this.cmbLoadcellQty.TabIndex = 0;
            this.cmbLoadcellQty.Tag = "100";
            this.cmbLoadcellQty.SelectedIndexChanged += new System.EventHandler(this.cmbLoadcellQty_SelectedIndexChanged);
            this.cmbLoadcellQty.Enter += new System.EventHandler(CalibrationControlsDescription);
            // 
            // lblWizardHeader
            // 
            this.lblWizardHeader.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lblWizardHeader.Location = new System.Drawing.Point(5, 5);
            this.lblWizardHeader.Name = "lblWizardHeader";
            this.lblWizardHeader.Size = new System.Drawing.Size(499, 24);
            this.lblWizardHeader.TabIndex = 0;
            this.lblWizardHeader.Tag = "100";
            this.lblWizardHeader.Text = "eCal Wizard";
            this.lblWizardHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalLoadcellCapacity
            // 
            this.lblTotalLoadcellCapacity.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTotalLoadcellCapacity.Location = new System.Drawing.Point(15, 23);
            this.lblTotalLoadcellCapacity.Name = "lblTotalLoadcellCapacity";
            this.lblTotalLoadcellCapacity.Size = new System.Drawing.Size(233, 26);
            this.lblTotalLoadcellCapacity.TabIndex = 3;
            this.lblTotalLoadcellCapacity.Text = "Total load cell capacity";
            this.lblTotalLoadcellCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPreloadInECal
            // 
            this.txtPreloadInECal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtPreloadInECal.Location = new System.Drawing.Point(258, 113);
            this.txtPreloadInECal.Name = "txtPreloadInECal";
            this.txtPreloadInECal.Size = new System.Drawing.Size(182, 26);
            this.txtPreloadInECal.TabIndex = 2;
            this.txtPreloadInECal.TextChanged += new System.EventHandler(this.txtPreloadInECal_TextChanged);
            this.txtPreloadInECal.Enter += new System.EventHandler(CalibrationControlsDescription);
            // 
            // txtTotalLoadcellCapacity
            // 
            this.txtTotalLoadcellCapacity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtTotalLoadcellCapacity.Location = new System.Drawing.Point(258, 23);
            this.txtTotalLoadcellCapacity.Name = "txtTotalLoadcellCapacity";
            this.txtTotalLoadcellCapacity.Size = new System.Drawing.Size(182, 26);
            this.txtTotalLoadcellCapacity.TabIndex = 0;
            this.txtTotalLoadcellCapacity.TextChanged += new System.EventHandler(this.txtTotalLoadcellCapacity_TextChanged);
            this.txtTotalLoadcellCapacity.Enter += new System.EventHandler(CalibrationControlsDescription);
            // 
            // btnECalWizard
            // 
            this.btnECalWizard.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnECalWizard.Location = new System.Drawing.Point(400, 148);
            this.btnECalWizard.Name = "btnECalWizard";
            this.btnECalWizard.Size = new System.Drawing.Size(117, 78);
            this.btnECalWizard.TabIndex = 6;
            this.btnECalWizard.Text = "eCal Wizard";
            this.btnECalWizard.UseVisualStyleBackColor = true;
            this.btnECalWizard.Click += new System.EventHandler(this.btnECalWizard_Click);
            // 
            // btnECalWithZero
            // 
            this.btnECalWithZero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnECalWithZero.Location = new System.Drawing.Point(271, 148);
            this.btnECalWithZero.Name = "btnECalWithZero";
            this.btnECalWithZero.Size = new System.Drawing.Size(117, 78);
            this.btnECalWithZero.TabIndex = 5;
            this.btnECalWithZero.Text = "eCal with zero Adjustment";
            this.btnECalWithZero.UseVisualStyleBackColor = true;
            this.btnECalWithZero.Click += new System.EventHandler(this.btnECalWithZero_Click);
            // 
            // btnWriteECal
            // 
            this.btnWriteECal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnWriteECal.Location = new System.Drawing.Point(142, 148);
            this.btnWriteECal.Name = "btnWriteECal";
            this.btnWriteECal.Size = new System.Drawing.Size(117, 78);
            this.btnWriteECal.TabIndex = 4;
            this.btnWriteECal.Text = "write eCal data to indicator";
            this.btnWriteECal.UseVisualStyleBackColor = true;
            this.btnWriteECal.Click += new System.EventHandler(this.btnWriteECal_Click);
            // 
            // btnReadECal
            // 
            this.btnReadECal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnReadECal.Location = new System.Drawing.Point(13, 148);
            this.btnReadECal.Name = "btnReadECal";
            this.btnReadECal.Size = new System.Drawing.Size(117, 78);
            this.btnReadECal.TabIndex = 3;
            this.btnReadECal.Text = "read eCal data from indicator";
            this.btnReadECal.UseVisualStyleBackColor = true;
            this.btnReadECal.Click += new System.EventHandler(this.btnReadECal_Click);
            // 
            // lblIncrementInECalUnit
            // 
            this.lblIncrementInECalUnit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblIncrementInECalUnit.Location = new System.Drawing.Point(446, 113);
            this.lblIncrementInECalUnit.Name = "lblIncrementInECalUnit";
            this.lblIncrementInECalUnit.Size = new System.Drawing.Size(69, 26);
            this.lblIncrementInECalUnit.TabIndex = 11;
            this.lblIncrementInECalUnit.Text = "kg";
            this.lblIncrementInECalUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAverageLoadcellOutputUnit
            // 
            this.lblAverageLoadcellOutputUnit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAverageLoadcellOutputUnit.Location = new System.Drawing.Point(446, 83);
            this.lblAverageLoadcellOutputUnit.Name = "lblAverageLoadcellOutputUnit";
            this.lblAverageLoadcellOutputUnit.Size = new System.Drawing.Size(69, 26);
            this.lblAverageLoadcellOutputUnit.TabIndex = 10;
            this.lblAverageLoadcellOutputUnit.Text = "mV/V";
            this.lblAverageLoadcellOutputUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalLoadcellCapacityUnit
            // 
            this.lblTotalLoadcellCapacityUnit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTotalLoadcellCapacityUnit.Location = new System.Drawing.Point(446, 23);
            this.lblTotalLoadcellCapacityUnit.Name = "lblTotalLoadcellCapacityUnit";
            this.lblTotalLoadcellCapacityUnit.Size = new System.Drawing.Size(69, 26);
            this.lblTotalLoadcellCapacityUnit.TabIndex = 9;
            this.lblTotalLoadcellCapacityUnit.Text = "kg";
            this.lblTotalLoadcellCapacityUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreloadInECal
            // 
            this.lblPreloadInECal.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPreloadInECal.Location = new System.Drawing.Point(15, 113);
            this.lblPreloadInECal.Name = "lblPreloadInECal";
            this.lblPreloadInECal.Size = new System.Drawing.Size(233, 26);
            this.lblPreloadInECal.TabIndex = 5;
            this.lblPreloadInECal.Text = "Increment";
            this.lblPreloadInECal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAverageLoadcellOutput
            // 
            this.lblAverageLoadcellOutput.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAverageLoadcellOutput.Location = new System.Drawing.Point(15, 83);
            this.lblAverageLoadcellOutput.Name = "lblAverageLoadcellOutput";
            this.lblAverageLoadcellOutput.Size = new System.Drawing.Size(233, 26);
            this.lblAverageLoadcellOutput.TabIndex = 4;
            this.lblAverageLoadcellOutput.Text = "Average load cell output";
            this.lblAverageLoadcellOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpScaleBuild
            // 
            this.grpScaleBuild.Controls.Add(this.pnlScaleRBtnS);
            this.grpScaleBuild.Controls.Add(this.btnWriteScaleBuild);
            this.grpScaleBuild.Controls.Add(this.btnReadScaleBuild);
            this.grpScaleBuild.Controls.Add(this.lblIncrement3);
            this.grpScaleBuild.Controls.Add(this.lblCapacity3);
            this.grpScaleBuild.Controls.Add(this.lblCalibrationUnit);
            this.grpScaleBuild.Controls.Add(this.cmbIncrement3);
            this.grpScaleBuild.Controls.Add(this.cmbCapacity3);
            this.grpScaleBuild.Controls.Add(this.cmbCalibrationUnit);
            this.grpScaleBuild.Controls.Add(this.lblIncrement2);
            this.grpScaleBuild.Controls.Add(this.lblCapacity2);
            this.grpScaleBuild.Controls.Add(this.lblApproved);
            this.grpScaleBuild.Controls.Add(this.cmbIncrement2);
            this.grpScaleBuild.Controls.Add(this.cmbCapacity2);
            this.grpScaleBuild.Controls.Add(this.cmbApproved);
            this.grpScaleBuild.Controls.Add(this.lblIncrement1);
            this.grpScaleBuild.Controls.Add(this.lblCapacity1);
            this.grpScaleBuild.Controls.Add(this.lblOperationMode);
            this.grpScaleBuild.Controls.Add(this.cmbIncrement1);
            this.grpScaleBuild.Controls.Add(this.cmbCapacity1);
            this.grpScaleBuild.Controls.Add(this.cmbOperationMode);
            this.grpScaleBuild.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpScaleBuild.Location = new System.Drawing.Point(9, 6);
            this.grpScaleBuild.Name = "grpScaleBuild";
            this.grpScaleBuild.Size = new System.Drawing.Size(985, 147);
            this.grpScaleBuild.TabIndex = 0;
            this.grpScaleBuild.TabStop = false;
            this.grpScaleBuild.Text = "Scale Build";
            // 
            // pnlScaleRBtnS
            // 
            this.pnlScaleRBtnS.Controls.Add(this.rBtnScale3);
            this.pnlScaleRBtnS.Controls.Add(this.rBtnScale2);
            this.pnlScaleRBtnS.Controls.Add(this.rBtnScale1);
            this.pnlScaleRBtnS.Location = new System.Drawing.Point(126, 7);
            this.pnlScaleRBtnS.Name = "pnlScaleRBtnS";
            this.pnlScaleRBtnS.Size = new System.Drawing.Size(602, 28);
            this.pnlScaleRBtnS.TabIndex = 19;
            this.pnlScaleRBtnS.Visible = false;
            // 
            // rBtnScale3
            // 
            this.rBtnScale3.AutoSize = true;
            this.rBtnScale3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rBtnScale3.ForeColor = System.Drawing.Color.Blue;
            this.rBtnScale3.Location = new System.Drawing.Point(442, 4);
            this.rBtnScale3.Name = "rBtnScale3";
            this.rBtnScale3.Size = new System.Drawing.Size(118, 20);
            this.rBtnScale3.TabIndex = 14;
            this.rBtnScale3.Text = "Summing Scale";
            this.rBtnScale3.UseVisualStyleBackColor = true;
            this.rBtnScale3.CheckedChanged += new System.EventHandler(this.rBtnScale3_CheckedChanged);
            // 
            // rBtnScale2
            // 
            this.rBtnScale2.AutoSize = true;
            this.rBtnScale2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rBtnScale2.ForeColor = System.Drawing.Color.Blue;
            this.rBtnScale2.Location = new System.Drawing.Point(242, 4);
            this.rBtnScale2.Name = "rBtnScale2";
            this.rBtnScale2.Size = new System.Drawing.Size(70, 20);
            this.rBtnScale2.TabIndex = 13;
            this.rBtnScale2.Text = "Scale-2";
            this.rBtnScale2.UseVisualStyleBackColor = true;
            this.rBtnScale2.CheckedChanged += new System.EventHandler(this.rBtnScale2_CheckedChanged);
            // 
            // rBtnScale1
            // 
            this.rBtnScale1.AutoSize = true;
            this.rBtnScale1.Checked = true;
            this.rBtnScale1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rBtnScale1.ForeColor = System.Drawing.Color.Blue;
            this.rBtnScale1.Location = new System.Drawing.Point(42, 4);
            this.rBtnScale1.Name = "rBtnScale1";
            this.rBtnScale1.Size = new System.Drawing.Size(70, 20);
            this.rBtnScale1.TabIndex = 12;
            this.rBtnScale1.TabStop = true;
            this.rBtnScale1.Tag = "0";
            this.rBtnScale1.Text = "Scale-1";
            this.rBtnScale1.UseVisualStyleBackColor = true;
            this.rBtnScale1.CheckedChanged += new System.EventHandler(this.rBtnScale1_CheckedChanged);
            // 
            // btnWriteScaleBuild
            // 
            this.btnWriteScaleBuild.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnWriteScaleBuild.Location = new System.Drawing.Point(889, 96);
            this.btnWriteScaleBuild.Name = "btnWriteScaleBuild";
            this.btnWriteScaleBuild.Size = new System.Drawing.Size(92, 40);
            this.btnWriteScaleBuild.TabIndex = 10;
            this.btnWriteScaleBuild.Text = "write";
            this.btnWriteScaleBuild.UseVisualStyleBackColor = true;
            this.btnWriteScaleBuild.Click += new System.EventHandler(this.btnWriteScaleBuild_Click);
            // 
            // btnReadScaleBuild
            // 
            this.btnReadScaleBuild.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnReadScaleBuild.Location = new System.Drawing.Point(889, 44);
            this.btnReadScaleBuild.Name = "btnReadScaleBuild";
            this.btnReadScaleBuild.Size = new System.Drawing.Size(92, 40);
            this.btnReadScaleBuild.TabIndex = 9;
            this.btnReadScaleBuild.Text = "read";
            this.btnReadScaleBuild.UseVisualStyleBackColor = true;
            this.btnReadScaleBuild.Click += new System.EventHandler(this.btnReadScaleBuild_Click);
            // 
            // lblIncrement3
            // 
            this.lblIncrement3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblIncrement3.Location = new System.Drawing.Point(589, 110);
            this.lblIncrement3.Name = "lblIncrement3";
            this.lblIncrement3.Size = new System.Drawing.Size(123, 26);
            this.lblIncrement3.TabIndex = 17;
            this.lblIncrement3.Text = "Increment 3";
            this.lblIncrement3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapacity3
            // 
            this.lblCapacity3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblCapacity3.Location = new System.Drawing.Point(589, 76);
            this.lblCapacity3.Name = "lblCapacity3";
            this.lblCapacity3.Size = new System.Drawing.Size(123, 26);
            this.lblCapacity3.TabIndex = 16;
            this.lblCapacity3.Text = "Capacity 3";
            this.lblCapacity3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCalibrationUnit
            // 
            this.lblCalibrationUnit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblCalibrationUnit.Location = new System.Drawing.Point(589, 46);
            this.lblCalibrationUnit.Name = "lblCalibrationUnit";
            this.lblCalibrationUnit.Size = new System.Drawing.Size(123, 26);
            this.lblCalibrationUnit.TabIndex = 15;
            this.lblCalibrationUnit.Text = "Unit";
            this.lblCalibrationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIncrement3
            // 
            this.cmbIncrement3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbIncrement3.FormattingEnabled = true;
            this.cmbIncrement3.IntegralHeight = false;
            this.cmbIncrement3.Location = new System.Drawing.Point(718, 110);
            this.cmbIncrement3.Name = "cmbIncrement3";
            this.cmbIncrement3.Size = new System.Drawing.Size(162, 26);
            this.cmbIncrement3.TabIndex = 8;
            this.cmbIncrement3.SelectedIndexChanged += new System.EventHandler(this.cmbIncrement3_SelectedIndexChanged);
            this.cmbIncrement3.Enter += new System.EventHandler(CalibrationControlsDescription);
            this.cmbIncrement3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIncrement3_KeyPress);
            // 
            // cmbCapacity3
            // 
            this.cmbCapacity3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbCapacity3.FormattingEnabled = true;
            this.cmbCapacity3.IntegralHeight = false;
            this.cmbCapacity3.Location = new System.Drawing.Point(718, 76);
            this.cmbCapacity3.Name = "cmbCapacity3";
            this.cmbCapacity3.Size = new System.Drawing.Size(162, 26);
            this.cmbCapacity3.TabIndex = 7;
            this.cmbCapacity3.SelectedIndexChanged += new System.EventHandler(this.cmbCapacity3_SelectedIndexChanged);
            this.cmbCapacity3.TextChanged += new System.EventHandler(this.cmbCapacity3_TextChanged);
            this.cmbCapacity3.Enter += new System.EventHandler(CalibrationControlsDescription);
            // 
            // cmbCalibrationUnit
            // 
            this.cmbCalibrationUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbCalibrationUnit.FormattingEnabled = true;
            this.cmbCalibrationUnit.Location = new System.Drawing.Point(718, 44);
            this.cmbCalibrationUnit.Name = "cmbCalibrationUnit";
            this.cmbCalibrationUnit.Size = new System.Drawing.Size(162, 26);
            this.cmbCalibrationUnit.TabIndex = 6;
            this.cmbCalibrationUnit.SelectedIndexChanged += new System.EventHandler(this.cmbCalibrationUnit_SelectedIndexChanged);
            this.cmbCalibrationUnit.TextChanged += new System.EventHandler(this.cmbCalibrationUnit_SelectedIndexChanged);
            this.cmbCalibrationUnit.Enter += new System.EventHandler(CalibrationControlsDescription);
            this.cmbCalibrationUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCalibrationUnit_KeyPress);
            // 
            // lblIncrement2
            // 
            this.lblIncrement2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblIncrement2.Location = new System.Drawing.Point(292, 110);
            this.lblIncrement2.Name = "lblIncrement2";
            this.lblIncrement2.Size = new System.Drawing.Size(123, 26);
            this.lblIncrement2.TabIndex = 11;
            this.lblIncrement2.Text = "Increment 2";
            this.lblIncrement2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapacity2
            // 
            this.lblCapacity2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblCapacity2.Location = new System.Drawing.Point(292, 76);
            this.lblCapacity2.Name = "lblCapacity2";
            this.lblCapacity2.Size = new System.Drawing.Size(123, 26);
            this.lblCapacity2.TabIndex = 10;
            this.lblCapacity2.Text = "Capacity 2";
            this.lblCapacity2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblApproved
            // 
            this.lblApproved.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblApproved.Location = new System.Drawing.Point(292, 46);
            this.lblApproved.Name = "lblApproved";
            this.lblApproved.Size = new System.Drawing.Size(123, 26);
            this.lblApproved.TabIndex = 9;
            this.lblApproved.Text = "Approved";
            this.lblApproved.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIncrement2
            // 
            this.cmbIncrement2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbIncrement2.FormattingEnabled = true;
            this.cmbIncrement2.IntegralHeight = false;
            this.cmbIncrement2.Location = new System.Drawing.Point(421, 110);
            this.cmbIncrement2.Name = "cmbIncrement2";
            this.cmbIncrement2.Size = new System.Drawing.Size(162, 26);
            this.cmbIncrement2.TabIndex = 5;
            this.cmbIncrement2.SelectedIndexChanged += new System.EventHandler(this.cmbIncrement2_SelectedIndexChanged);
            this.cmbIncrement2.Enter += new System.EventHandler(CalibrationControlsDescription);
            this.cmbIncrement2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIncrement2_KeyPress);
            // 
            // cmbCapacity2
            // 
            this.cmbCapacity2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbCapacity2.FormattingEnabled = true;
            this.cmbCapacity2.IntegralHeight = false;
            this.cmbCapacity2.Location = new System.Drawing.Point(421, 76);
            this.cmbCapacity2.Name = "cmbCapacity2";
            this.cmbCapacity2.Size = new System.Drawing.Size(162, 26);
            this.cmbCapacity2.TabIndex = 4;
            this.cmbCapacity2.SelectedIndexChanged += new System.EventHandler(this.cmbCapacity2_SelectedIndexChanged);
            this.cmbCapacity2.TextChanged += new System.EventHandler(this.cmbCapacity2_TextChanged);
            this.cmbCapacity2.Enter += new System.EventHandler(CalibrationControlsDescription);
            // 
            // cmbApproved
            // 
            this.cmbApproved.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbApproved.FormattingEnabled = true;
            this.cmbApproved.Location = new System.Drawing.Point(421, 44);
            this.cmbApproved.Name = "cmbApproved";
            this.cmbApproved.Size = new System.Drawing.Size(162, 26);
            this.cmbApproved.TabIndex = 3;
            this.cmbApproved.SelectedIndexChanged += new System.EventHandler(this.cmbApproved_SelectedIndexChanged);
            this.cmbApproved.TextChanged += new System.EventHandler(this.cmbApproved_SelectedIndexChanged);
            this.cmbApproved.Enter += new System.EventHandler(CalibrationControlsDescription);
            this.cmbApproved.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbApproved_KeyPress);
            // 
            // lblIncrement1
            // 
            this.lblIncrement1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblIncrement1.Location = new System.Drawing.Point(-3, 110);
            this.lblIncrement1.Name = "lblIncrement1";
            this.lblIncrement1.Size = new System.Drawing.Size(123, 26);
            this.lblIncrement1.TabIndex = 5;
            this.lblIncrement1.Text = "Increment";
            this.lblIncrement1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapacity1
            // 
            this.lblCapacity1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblCapacity1.Location = new System.Drawing.Point(-3, 76);
            this.lblCapacity1.Name = "lblCapacity1";
            this.lblCapacity1.Size = new System.Drawing.Size(123, 26);
            this.lblCapacity1.TabIndex = 4;
            this.lblCapacity1.Text = "Capacity";
            this.lblCapacity1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblOperationMode.Location = new System.Drawing.Point(-3, 46);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(123, 26);
            this.lblOperationMode.TabIndex = 3;
            this.lblOperationMode.Text = "Operation Mode";
            this.lblOperationMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIncrement1
            // 
            this.cmbIncrement1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbIncrement1.FormattingEnabled = true;
            this.cmbIncrement1.IntegralHeight = false;
            this.cmbIncrement1.Location = new System.Drawing.Point(126, 110);
            this.cmbIncrement1.Name = "cmbIncrement1";
            this.cmbIncrement1.Size = new System.Drawing.Size(162, 26);
            this.cmbIncrement1.TabIndex = 2;
            this.cmbIncrement1.SelectedIndexChanged += new System.EventHandler(this.cmbIncrement1_SelectedIndexChanged);
            this.cmbIncrement1.Enter += new System.EventHandler(CalibrationControlsDescription);
            this.cmbIncrement1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbIncrement1_KeyPress);
            // 
            // cmbCapacity1
            // 
            this.cmbCapacity1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbCapacity1.FormattingEnabled = true;
            this.cmbCapacity1.IntegralHeight = false;
            this.cmbCapacity1.Location = new System.Drawing.Point(126, 76);
            this.cmbCapacity1.Name = "cmbCapacity1";
            this.cmbCapacity1.Size = new System.Drawing.Size(162, 26);
            this.cmbCapacity1.TabIndex = 1;
            this.cmbCapacity1.SelectedIndexChanged += new System.EventHandler(this.cmbCapacity1_SelectedIndexChanged);
            this.cmbCapacity1.TextChanged += new System.EventHandler(this.cmbCapacity1_TextChanged);
            this.cmbCapacity1.Enter += new System.EventHandler(CalibrationControlsDescription);
            // 
            // cmbOperationMode
            // 
            this.cmbOperationMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbOperationMode.FormattingEnabled = true;
            this.cmbOperationMode.Location = new System.Drawing.Point(126, 44);
            this.cmbOperationMode.Name = "cmbOperationMode";
            this.cmbOperationMode.Size = new System.Drawing.Size(162, 26);
            this.cmbOperationMode.TabIndex = 0;
            this.cmbOperationMode.SelectedIndexChanged += new System.EventHandler(this.cmbOperationMode_SelectedIndexChanged);
            this.cmbOperationMode.TextChanged += new System.EventHandler(this.cmbOperationMode_SelectedIndexChanged);
            this.cmbOperationMode.Enter += new System.EventHandler(CalibrationControlsDescription);
            this.cmbOperationMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOperationMode_KeyPress);
            // 
            // TabStatus
            // 
            this.TabStatus.Controls.Add(this.grpIOStatus);
            this.TabStatus.Controls.Add(this.grpWeigtOrForceMode);
            this.TabStatus.Location = new System.Drawing.Point(4, 34);
            this.TabStatus.Name = "TabStatus";
            this.TabStatus.Size = new System.Drawing.Size(1000, 486);
            this.TabStatus.TabIndex = 2;
            this.TabStatus.Text = "Status";
            this.TabStatus.UseVisualStyleBackColor = true;
            // 
            // grpIOStatus
            // 
            this.grpIOStatus.Controls.Add(this.pnlOutInStatus);
            this.grpIOStatus.Controls.Add(this.lblSetpoint6Value);
            this.grpIOStatus.Controls.Add(this.lbl2Points6);
            this.grpIOStatus.Controls.Add(this.lblSetPointValue6);
            this.grpIOStatus.Controls.Add(this.lblSetpoint5Value);
            this.grpIOStatus.Controls.Add(this.lbl2Points5);
            this.grpIOStatus.Controls.Add(this.lblSetPointValue5);
            this.grpIOStatus.Controls.Add(this.lblSetpoint4Value);
            this.grpIOStatus.Controls.Add(this.lbl2Points4);
            this.grpIOStatus.Controls.Add(this.lblSetPointValue4);
            this.grpIOStatus.Controls.Add(this.lblSetpoint3Value);
            this.grpIOStatus.Controls.Add(this.lbl2Points3);
            this.grpIOStatus.Controls.Add(this.lblSetPointValue3);
            this.grpIOStatus.Controls.Add(this.lblSetpoint2Value);
            this.grpIOStatus.Controls.Add(this.lbl2Points2);
            this.grpIOStatus.Controls.Add(this.lblSetPointValue2);
            this.grpIOStatus.Controls.Add(this.lblSetpoint1Value);
            this.grpIOStatus.Controls.Add(this.lbl2Points1);
            this.grpIOStatus.Controls.Add(this.lblSetPointValue1);
            this.grpIOStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpIOStatus.Location = new System.Drawing.Point(520, 14);
            this.grpIOStatus.Name = "grpIOStatus";
            this.grpIOStatus.Size = new System.Drawing.Size(471, 478);
            this.grpIOStatus.TabIndex = 4;
            this.grpIOStatus.TabStop = false;
            this.grpIOStatus.Text = "i/o status";
            // 
            // pnlOutInStatus
            // 
            this.pnlOutInStatus.Controls.Add(this.lblOutput5);
            this.pnlOutInStatus.Controls.Add(this.lblInput4);
            this.pnlOutInStatus.Controls.Add(this.lblInput3);
            this.pnlOutInStatus.Controls.Add(this.lblInput2);
            this.pnlOutInStatus.Controls.Add(this.lblInput1);
            this.pnlOutInStatus.Controls.Add(this.lblOutput4);
            this.pnlOutInStatus.Controls.Add(this.lblOutput3);
            this.pnlOutInStatus.Controls.Add(this.lblOutput2);
            this.pnlOutInStatus.Controls.Add(this.lblOutput1);
            this.pnlOutInStatus.Controls.Add(this.picOutput5);
            this.pnlOutInStatus.Controls.Add(this.picInput4);
            this.pnlOutInStatus.Controls.Add(this.picInput3);
            this.pnlOutInStatus.Controls.Add(this.picInput2);
            this.pnlOutInStatus.Controls.Add(this.picInput1);
            this.pnlOutInStatus.Controls.Add(this.picOutput4);
            this.pnlOutInStatus.Controls.Add(this.picOutput3);
            this.pnlOutInStatus.Controls.Add(this.picOutput2);
            this.pnlOutInStatus.Controls.Add(this.picOutput1);
            this.pnlOutInStatus.Location = new System.Drawing.Point(10, 224);
            this.pnlOutInStatus.Name = "pnlOutInStatus";
            this.pnlOutInStatus.Size = new System.Drawing.Size(451, 212);
            this.pnlOutInStatus.TabIndex = 9;
            // 
            // lblOutput5
            // 
            this.lblOutput5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblOutput5.Location = new System.Drawing.Point(360, 61);
            this.lblOutput5.Name = "lblOutput5";
            this.lblOutput5.Size = new System.Drawing.Size(81, 18);
            this.lblOutput5.TabIndex = 4;
            this.lblOutput5.Text = "Output5";
            this.lblOutput5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInput4
            // 
            this.lblInput4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblInput4.Location = new System.Drawing.Point(275, 179);
            this.lblInput4.Name = "lblInput4";
            this.lblInput4.Size = new System.Drawing.Size(81, 18);
            this.lblInput4.TabIndex = 8;
            this.lblInput4.Text = "Input4";
            this.lblInput4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInput3
            // 
            this.lblInput3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblInput3.Location = new System.Drawing.Point(190, 179);
            this.lblInput3.Name = "lblInput3";
            this.lblInput3.Size = new System.Drawing.Size(81, 18);
            this.lblInput3.TabIndex = 7;
            this.lblInput3.Text = "Input3";
            this.lblInput3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInput2
            // 
            this.lblInput2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblInput2.Location = new System.Drawing.Point(105, 179);
            this.lblInput2.Name = "lblInput2";
            this.lblInput2.Size = new System.Drawing.Size(81, 18);
            this.lblInput2.TabIndex = 6;
            this.lblInput2.Text = "Input2";
            this.lblInput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInput1
            // 
            this.lblInput1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblInput1.Location = new System.Drawing.Point(20, 179);
            this.lblInput1.Name = "lblInput1";
            this.lblInput1.Size = new System.Drawing.Size(81, 18);
            this.lblInput1.TabIndex = 5;
            this.lblInput1.Text = "Input1";
            this.lblInput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutput4
            // 
            this.lblOutput4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblOutput4.Location = new System.Drawing.Point(275, 61);
            this.lblOutput4.Name = "lblOutput4";
            this.lblOutput4.Size = new System.Drawing.Size(81, 18);
            this.lblOutput4.TabIndex = 3;
            this.lblOutput4.Text = "Output4";
            this.lblOutput4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutput3
            // 
            this.lblOutput3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblOutput3.Location = new System.Drawing.Point(190, 61);
            this.lblOutput3.Name = "lblOutput3";
            this.lblOutput3.Size = new System.Drawing.Size(81, 18);
            this.lblOutput3.TabIndex = 2;
            this.lblOutput3.Text = "Output3";
            this.lblOutput3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutput2
            // 
            this.lblOutput2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblOutput2.Location = new System.Drawing.Point(105, 61);
            this.lblOutput2.Name = "lblOutput2";
            this.lblOutput2.Size = new System.Drawing.Size(81, 18);
            this.lblOutput2.TabIndex = 1;
            this.lblOutput2.Text = "Output2";
            this.lblOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutput1
            // 
            this.lblOutput1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblOutput1.Location = new System.Drawing.Point(20, 61);
            this.lblOutput1.Name = "lblOutput1";
            this.lblOutput1.Size = new System.Drawing.Size(81, 18);
            this.lblOutput1.TabIndex = 0;
            this.lblOutput1.Text = "Output1";
            this.lblOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picOutput5
            // 
            this.picOutput5.Image = ((System.Drawing.Image)(resources.GetObject("picOutput5.Image")));
            this.picOutput5.Location = new System.Drawing.Point(383, 20);
            this.picOutput5.Name = "picOutput5";
            this.picOutput5.Size = new System.Drawing.Size(30, 30);
            this.picOutput5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOutput5.TabIndex = 8;
            this.picOutput5.TabStop = false;
            // 
            // picInput4
            // 
            this.picInput4.Image = ((System.Drawing.Image)(resources.GetObject("picInput4.Image")));
            this.picInput4.Location = new System.Drawing.Point(298, 138);
            this.picInput4.Name = "picInput4";
            this.picInput4.Size = new System.Drawing.Size(30, 30);
            this.picInput4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInput4.TabIndex = 7;
            this.picInput4.TabStop = false;
            // 
            // picInput3
            // 
            this.picInput3.Image = ((System.Drawing.Image)(resources.GetObject("picInput3.Image")));
            this.picInput3.Location = new System.Drawing.Point(213, 138);
            this.picInput3.Name = "picInput3";
            this.picInput3.Size = new System.Drawing.Size(30, 30);
            this.picInput3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInput3.TabIndex = 6;
            this.picInput3.TabStop = false;
            // 
            // picInput2
            // 
            this.picInput2.Image = ((System.Drawing.Image)(resources.GetObject("picInput2.Image")));
            this.picInput2.Location = new System.Drawing.Point(128, 138);
            this.picInput2.Name = "picInput2";
            this.picInput2.Size = new System.Drawing.Size(30, 30);
            this.picInput2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInput2.TabIndex = 5;
            this.picInput2.TabStop = false;
            // 
            // picInput1
            // 
            this.picInput1.Image = ((System.Drawing.Image)(resources.GetObject("picInput1.Image")));
            this.picInput1.Location = new System.Drawing.Point(43, 138);
            this.picInput1.Name = "picInput1";
            this.picInput1.Size = new System.Drawing.Size(30, 30);
            this.picInput1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInput1.TabIndex = 4;
            this.picInput1.TabStop = false;
            // 
            // picOutput4
            // 
            this.picOutput4.Image = ((System.Drawing.Image)(resources.GetObject("picOutput4.Image")));
            this.picOutput4.Location = new System.Drawing.Point(298, 20);
            this.picOutput4.Name = "picOutput4";
            this.picOutput4.Size = new System.Drawing.Size(30, 30);
            this.picOutput4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOutput4.TabIndex = 3;
            this.picOutput4.TabStop = false;
            // 
            // picOutput3
            // 
            this.picOutput3.Image = ((System.Drawing.Image)(resources.GetObject("picOutput3.Image")));
            this.picOutput3.Location = new System.Drawing.Point(213, 20);
            this.picOutput3.Name = "picOutput3";
            this.picOutput3.Size = new System.Drawing.Size(30, 30);
            this.picOutput3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOutput3.TabIndex = 2;
            this.picOutput3.TabStop = false;
            // 
            // picOutput2
            // 
            this.picOutput2.Image = ((System.Drawing.Image)(resources.GetObject("picOutput2.Image")));
            this.picOutput2.Location = new System.Drawing.Point(128, 20);
            this.picOutput2.Name = "picOutput2";
            this.picOutput2.Size = new System.Drawing.Size(30, 30);
            this.picOutput2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOutput2.TabIndex = 1;
            this.picOutput2.TabStop = false;
            // 
            // picOutput1
            // 
            this.picOutput1.Image = ((System.Drawing.Image)(resources.GetObject("picOutput1.Image")));
            this.picOutput1.Location = new System.Drawing.Point(43, 20);
            this.picOutput1.Name = "picOutput1";
            this.picOutput1.Size = new System.Drawing.Size(30, 30);
            this.picOutput1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOutput1.TabIndex = 0;
            this.picOutput1.TabStop = false;
            // 
            // lblSetpoint6Value
            // 
            this.lblSetpoint6Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetpoint6Value.Location = new System.Drawing.Point(248, 165);
            this.lblSetpoint6Value.Name = "lblSetpoint6Value";
            this.lblSetpoint6Value.Size = new System.Drawing.Size(215, 18);
            this.lblSetpoint6Value.TabIndex = 57;
            this.lblSetpoint6Value.Text = "-";
            this.lblSetpoint6Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSetpoint6Value.Visible = false;
            // 
            // lbl2Points6
            // 
            this.lbl2Points6.AutoSize = true;
            this.lbl2Points6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl2Points6.Location = new System.Drawing.Point(230, 165);
            this.lbl2Points6.Name = "lbl2Points6";
            this.lbl2Points6.Size = new System.Drawing.Size(12, 16);
            this.lbl2Points6.TabIndex = 56;
            this.lbl2Points6.Text = ":";
            this.lbl2Points6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl2Points6.Visible = false;
            // 
            // lblSetPointValue6
            // 
            this.lblSetPointValue6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetPointValue6.Location = new System.Drawing.Point(9, 165);
            this.lblSetPointValue6.Name = "lblSetPointValue6";
            this.lblSetPointValue6.Size = new System.Drawing.Size(212, 18);
            this.lblSetPointValue6.TabIndex = 55;
            this.lblSetPointValue6.Text = "Setpoint 6 value";
            this.lblSetPointValue6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSetPointValue6.Visible = false;
            // 
            // lblSetpoint5Value
            // 
            this.lblSetpoint5Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetpoint5Value.Location = new System.Drawing.Point(248, 140);
            this.lblSetpoint5Value.Name = "lblSetpoint5Value";
            this.lblSetpoint5Value.Size = new System.Drawing.Size(215, 18);
            this.lblSetpoint5Value.TabIndex = 54;
            this.lblSetpoint5Value.Text = "-";
            this.lblSetpoint5Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2Points5
            // 
            this.lbl2Points5.AutoSize = true;
            this.lbl2Points5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl2Points5.Location = new System.Drawing.Point(230, 140);
            this.lbl2Points5.Name = "lbl2Points5";
            this.lbl2Points5.Size = new System.Drawing.Size(12, 16);
            this.lbl2Points5.TabIndex = 53;
            this.lbl2Points5.Text = ":";
            this.lbl2Points5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetPointValue5
            // 
            this.lblSetPointValue5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetPointValue5.Location = new System.Drawing.Point(9, 140);
            this.lblSetPointValue5.Name = "lblSetPointValue5";
            this.lblSetPointValue5.Size = new System.Drawing.Size(212, 18);
            this.lblSetPointValue5.TabIndex = 52;
            this.lblSetPointValue5.Text = "Setpoint 5 value";
            this.lblSetPointValue5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSetpoint4Value
            // 
            this.lblSetpoint4Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetpoint4Value.Location = new System.Drawing.Point(248, 113);
            this.lblSetpoint4Value.Name = "lblSetpoint4Value";
            this.lblSetpoint4Value.Size = new System.Drawing.Size(215, 18);
            this.lblSetpoint4Value.TabIndex = 51;
            this.lblSetpoint4Value.Text = "-";
            this.lblSetpoint4Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2Points4
            // 
            this.lbl2Points4.AutoSize = true;
            this.lbl2Points4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl2Points4.Location = new System.Drawing.Point(230, 113);
            this.lbl2Points4.Name = "lbl2Points4";
            this.lbl2Points4.Size = new System.Drawing.Size(12, 16);
            this.lbl2Points4.TabIndex = 50;
            this.lbl2Points4.Text = ":";
            this.lbl2Points4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetPointValue4
            // 
            this.lblSetPointValue4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetPointValue4.Location = new System.Drawing.Point(9, 113);
            this.lblSetPointValue4.Name = "lblSetPointValue4";
            this.lblSetPointValue4.Size = new System.Drawing.Size(212, 18);
            this.lblSetPointValue4.TabIndex = 49;
            this.lblSetPointValue4.Text = "Setpoint 4 value";
            this.lblSetPointValue4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSetpoint3Value
            // 
            this.lblSetpoint3Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetpoint3Value.Location = new System.Drawing.Point(248, 87);
            this.lblSetpoint3Value.Name = "lblSetpoint3Value";
            this.lblSetpoint3Value.Size = new System.Drawing.Size(215, 18);
            this.lblSetpoint3Value.TabIndex = 48;
            this.lblSetpoint3Value.Text = "-";
            this.lblSetpoint3Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2Points3
            // 
            this.lbl2Points3.AutoSize = true;
            this.lbl2Points3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl2Points3.Location = new System.Drawing.Point(230, 87);
            this.lbl2Points3.Name = "lbl2Points3";
            this.lbl2Points3.Size = new System.Drawing.Size(12, 16);
            this.lbl2Points3.TabIndex = 47;
            this.lbl2Points3.Text = ":";
            this.lbl2Points3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetPointValue3
            // 
            this.lblSetPointValue3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetPointValue3.Location = new System.Drawing.Point(9, 87);
            this.lblSetPointValue3.Name = "lblSetPointValue3";
            this.lblSetPointValue3.Size = new System.Drawing.Size(212, 18);
            this.lblSetPointValue3.TabIndex = 46;
            this.lblSetPointValue3.Text = "Setpoint 3 value";
            this.lblSetPointValue3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSetpoint2Value
            // 
            this.lblSetpoint2Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetpoint2Value.Location = new System.Drawing.Point(248, 62);
            this.lblSetpoint2Value.Name = "lblSetpoint2Value";
            this.lblSetpoint2Value.Size = new System.Drawing.Size(215, 18);
            this.lblSetpoint2Value.TabIndex = 45;
            this.lblSetpoint2Value.Text = "-";
            this.lblSetpoint2Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2Points2
            // 
            this.lbl2Points2.AutoSize = true;
            this.lbl2Points2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl2Points2.Location = new System.Drawing.Point(230, 62);
            this.lbl2Points2.Name = "lbl2Points2";
            this.lbl2Points2.Size = new System.Drawing.Size(12, 16);
            this.lbl2Points2.TabIndex = 44;
            this.lbl2Points2.Text = ":";
            this.lbl2Points2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetPointValue2
            // 
            this.lblSetPointValue2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetPointValue2.Location = new System.Drawing.Point(9, 62);
            this.lblSetPointValue2.Name = "lblSetPointValue2";
            this.lblSetPointValue2.Size = new System.Drawing.Size(212, 18);
            this.lblSetPointValue2.TabIndex = 43;
            this.lblSetPointValue2.Text = "Setpoint 2 value";
            this.lblSetPointValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSetpoint1Value
            // 
            this.lblSetpoint1Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetpoint1Value.Location = new System.Drawing.Point(248, 34);
            this.lblSetpoint1Value.Name = "lblSetpoint1Value";
            this.lblSetpoint1Value.Size = new System.Drawing.Size(215, 18);
            this.lblSetpoint1Value.TabIndex = 42;
            this.lblSetpoint1Value.Text = "-";
            this.lblSetpoint1Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2Points1
            // 
            this.lbl2Points1.AutoSize = true;
            this.lbl2Points1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl2Points1.Location = new System.Drawing.Point(230, 34);
            this.lbl2Points1.Name = "lbl2Points1";
            this.lbl2Points1.Size = new System.Drawing.Size(12, 16);
            this.lbl2Points1.TabIndex = 41;
            this.lbl2Points1.Text = ":";
            this.lbl2Points1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetPointValue1
            // 
            this.lblSetPointValue1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSetPointValue1.Location = new System.Drawing.Point(9, 34);
            this.lblSetPointValue1.Name = "lblSetPointValue1";
            this.lblSetPointValue1.Size = new System.Drawing.Size(212, 18);
            this.lblSetPointValue1.TabIndex = 40;
            this.lblSetPointValue1.Text = "Setpoint 1 value";
            this.lblSetPointValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpWeigtOrForceMode
            // 
            this.grpWeigtOrForceMode.Controls.Add(this.pnlStatusMask);
            this.grpWeigtOrForceMode.Controls.Add(this.lblId1Value);
            this.grpWeigtOrForceMode.Controls.Add(this.lblErrorStatusValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label52);
            this.grpWeigtOrForceMode.Controls.Add(this.lblErrorStatus);
            this.grpWeigtOrForceMode.Controls.Add(this.lblId2Value);
            this.grpWeigtOrForceMode.Controls.Add(this.label55);
            this.grpWeigtOrForceMode.Controls.Add(this.lblID2Status);
            this.grpWeigtOrForceMode.Controls.Add(this.lblHardwareVersionValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label40);
            this.grpWeigtOrForceMode.Controls.Add(this.lblHardwareVersion);
            this.grpWeigtOrForceMode.Controls.Add(this.lblFirmwareDateValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label43);
            this.grpWeigtOrForceMode.Controls.Add(this.lblFirmwareDate);
            this.grpWeigtOrForceMode.Controls.Add(this.lblFirmwareVersionValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label46);
            this.grpWeigtOrForceMode.Controls.Add(this.lblFirmwareVersion);
            this.grpWeigtOrForceMode.Controls.Add(this.lblModelValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label49);
            this.grpWeigtOrForceMode.Controls.Add(this.lblModel);
            this.grpWeigtOrForceMode.Controls.Add(this.label31);
            this.grpWeigtOrForceMode.Controls.Add(this.lblID1Status);
            this.grpWeigtOrForceMode.Controls.Add(this.lblCenterOfZeroValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label34);
            this.grpWeigtOrForceMode.Controls.Add(this.lblCenterOfZero);
            this.grpWeigtOrForceMode.Controls.Add(this.lblMotionDetectionValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label37);
            this.grpWeigtOrForceMode.Controls.Add(this.lblMotionDetection);
            this.grpWeigtOrForceMode.Controls.Add(this.lblIndicationValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label28);
            this.grpWeigtOrForceMode.Controls.Add(this.lblIndication);
            this.grpWeigtOrForceMode.Controls.Add(this.lblGrossValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label25);
            this.grpWeigtOrForceMode.Controls.Add(this.lblActualWeight);
            this.grpWeigtOrForceMode.Controls.Add(this.lblTareValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label22);
            this.grpWeigtOrForceMode.Controls.Add(this.lblTare);
            this.grpWeigtOrForceMode.Controls.Add(this.lblAcualWeightValue);
            this.grpWeigtOrForceMode.Controls.Add(this.label13);
            this.grpWeigtOrForceMode.Controls.Add(this.lblGross);
            this.grpWeigtOrForceMode.Controls.Add(this.btnPrint);
            this.grpWeigtOrForceMode.Controls.Add(this.btnClear);
            this.grpWeigtOrForceMode.Controls.Add(this.btnZero);
            this.grpWeigtOrForceMode.Controls.Add(this.btnTare);
            this.grpWeigtOrForceMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpWeigtOrForceMode.Location = new System.Drawing.Point(13, 14);
            this.grpWeigtOrForceMode.Name = "grpWeigtOrForceMode";
            this.grpWeigtOrForceMode.Size = new System.Drawing.Size(486, 478);
            this.grpWeigtOrForceMode.TabIndex = 3;
            this.grpWeigtOrForceMode.TabStop = false;
            this.grpWeigtOrForceMode.Text = "weight or force mode";
            // 
            // pnlStatusMask
            // 
            this.pnlStatusMask.Location = new System.Drawing.Point(251, 33);
            this.pnlStatusMask.Name = "pnlStatusMask";
            this.pnlStatusMask.Size = new System.Drawing.Size(223, 154);
            this.pnlStatusMask.TabIndex = 61;
            this.pnlStatusMask.Visible = false;
            // 
            // lblId1Value
            // 
            this.lblId1Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblId1Value.Location = new System.Drawing.Point(253, 191);
            this.lblId1Value.Name = "lblId1Value";
            this.lblId1Value.Size = new System.Drawing.Size(215, 33);
            this.lblId1Value.TabIndex = 42;
            this.lblId1Value.Text = "-";
            // 
            // lblErrorStatusValue
            // 
            this.lblErrorStatusValue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblErrorStatusValue.Location = new System.Drawing.Point(253, 264);
            this.lblErrorStatusValue.Name = "lblErrorStatusValue";
            this.lblErrorStatusValue.Size = new System.Drawing.Size(215, 18);
            this.lblErrorStatusValue.TabIndex = 60;
            this.lblErrorStatusValue.Text = "-";
            this.lblErrorStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label52.Location = new System.Drawing.Point(235, 265);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(12, 16);
            this.label52.TabIndex = 59;
            this.label52.Text = ":";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblErrorStatus
            // 
            this.lblErrorStatus.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblErrorStatus.Location = new System.Drawing.Point(14, 265);
            this.lblErrorStatus.Name = "lblErrorStatus";
            this.lblErrorStatus.Size = new System.Drawing.Size(212, 18);
            this.lblErrorStatus.TabIndex = 58;
            this.lblErrorStatus.Text = "Error status";
            this.lblErrorStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblId2Value
            // 
            this.lblId2Value.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblId2Value.Location = new System.Drawing.Point(253, 228);
            this.lblId2Value.Name = "lblId2Value";
            this.lblId2Value.Size = new System.Drawing.Size(215, 33);
            this.lblId2Value.TabIndex = 57;
            this.lblId2Value.Text = "-";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label55.Location = new System.Drawing.Point(235, 227);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(12, 16);
            this.label55.TabIndex = 56;
            this.label55.Text = ":";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }
        #endregion
    }
}
