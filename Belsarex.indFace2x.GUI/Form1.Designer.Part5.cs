namespace Belsarex.indFace2x.GUI
{
    partial class Form1
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnConnect.ForeColor = System.Drawing.Color.Black;
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConnect.Location = new System.Drawing.Point(651, 8);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(86, 72);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Text = "Connect";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.FlatAppearance.BorderSize = 0;
            this.btnDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnDisconnect.ForeColor = System.Drawing.Color.Black;
            this.btnDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("btnDisconnect.Image")));
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDisconnect.Location = new System.Drawing.Point(566, 8);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(86, 72);
            this.btnDisconnect.TabIndex = 8;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnReadFromInstrument
            // 
            this.btnReadFromInstrument.FlatAppearance.BorderSize = 0;
            this.btnReadFromInstrument.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnReadFromInstrument.ForeColor = System.Drawing.Color.Black;
            this.btnReadFromInstrument.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromInstrument.Image")));
            this.btnReadFromInstrument.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReadFromInstrument.Location = new System.Drawing.Point(386, 8);
            this.btnReadFromInstrument.Name = "btnReadFromInstrument";
            this.btnReadFromInstrument.Size = new System.Drawing.Size(89, 72);
            this.btnReadFromInstrument.TabIndex = 5;
            this.btnReadFromInstrument.Text = "Read from instrument";
            this.btnReadFromInstrument.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReadFromInstrument.UseVisualStyleBackColor = true;
            this.btnReadFromInstrument.Click += new System.EventHandler(this.btnReadFromInstrument_Click);
            // 
            // btnWriteToInstrument
            // 
            this.btnWriteToInstrument.FlatAppearance.BorderSize = 0;
            this.btnWriteToInstrument.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnWriteToInstrument.ForeColor = System.Drawing.Color.Black;
            this.btnWriteToInstrument.Image = ((System.Drawing.Image)(resources.GetObject("btnWriteToInstrument.Image")));
            this.btnWriteToInstrument.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWriteToInstrument.Location = new System.Drawing.Point(473, 8);
            this.btnWriteToInstrument.Name = "btnWriteToInstrument";
            this.btnWriteToInstrument.Size = new System.Drawing.Size(89, 72);
            this.btnWriteToInstrument.TabIndex = 6;
            this.btnWriteToInstrument.Text = "Write to instrument";
            this.btnWriteToInstrument.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWriteToInstrument.UseVisualStyleBackColor = true;
            this.btnWriteToInstrument.Click += new System.EventHandler(this.btnWriteToInstrument_Click);
            // 
            // btnConnection
            // 
            this.btnConnection.FlatAppearance.BorderSize = 0;
            this.btnConnection.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnConnection.ForeColor = System.Drawing.Color.Black;
            this.btnConnection.Image = ((System.Drawing.Image)(resources.GetObject("btnConnection.Image")));
            this.btnConnection.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConnection.Location = new System.Drawing.Point(290, 8);
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.Size = new System.Drawing.Size(88, 72);
            this.btnConnection.TabIndex = 4;
            this.btnConnection.Text = "Connection";
            this.btnConnection.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConnection.UseVisualStyleBackColor = true;
            this.btnConnection.Click += new System.EventHandler(this.btnConnection_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.FlatAppearance.BorderSize = 0;
            this.btnSaveAs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSaveAs.ForeColor = System.Drawing.Color.Black;
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSaveAs.Location = new System.Drawing.Point(211, 8);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(70, 72);
            this.btnSaveAs.TabIndex = 3;
            this.btnSaveAs.Text = "Save as";
            this.btnSaveAs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(143, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 72);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnNew.ForeColor = System.Drawing.Color.Black;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNew.Location = new System.Drawing.Point(7, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(70, 72);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripLblDescription,
            this.pBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 673);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // stripLblDescription
            // 
            this.stripLblDescription.AutoSize = false;
            this.stripLblDescription.Name = "stripLblDescription";
            this.stripLblDescription.Size = new System.Drawing.Size(685, 17);
            this.stripLblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pBar
            // 
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(300, 16);
            this.pBar.Visible = false;
            // 
            // timerDisplay
            // 
            this.timerDisplay.Interval = 10;
            this.timerDisplay.Tick += new System.EventHandler(this.timerDisplay_Tick);
            // 
            // picList
            // 
            this.picList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("picList.ImageStream")));
            this.picList.TransparentColor = System.Drawing.Color.Transparent;
            this.picList.Images.SetKeyName(0, "MOSS.png");
            this.picList.Images.SetKeyName(1, "CRIMSON.png");
            this.picList.Images.SetKeyName(2, "SILVER.png");
            this.picList.Images.SetKeyName(3, "btnConnect_Green.png");
            this.picList.Images.SetKeyName(4, "btnConnect_Yellow.png");
            this.picList.Images.SetKeyName(5, "btnDisconnect.png");
            // 
            // cmbParameterValues
            // 
            this.cmbParameterValues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cmbParameterValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameterValues.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbParameterValues.ForeColor = System.Drawing.Color.Black;
            this.cmbParameterValues.FormattingEnabled = true;
            this.cmbParameterValues.Location = new System.Drawing.Point(364, 230);
            this.cmbParameterValues.Name = "cmbParameterValues";
            this.cmbParameterValues.Size = new System.Drawing.Size(280, 23);
            this.cmbParameterValues.TabIndex = 0;
            this.cmbParameterValues.Visible = false;
            this.cmbParameterValues.SelectedIndexChanged += new System.EventHandler(this.cmbParameterValues_SelectedIndexChanged);
            this.cmbParameterValues.Leave += new System.EventHandler(this.cmbParameterValues_SelectedIndexChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 695);
            this.Controls.Add(this.cmbParameterValues);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabC);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IndFace2x";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseClick);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tabC.ResumeLayout(false);
            this.TabParameters.ResumeLayout(false);
            this.grpDescriptionInParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgParameters)).EndInit();
            this.TabCalibration.ResumeLayout(false);
            this.TabCalibration.PerformLayout();
            this.grpDescriptionInCalibration.ResumeLayout(false);
            this.grpCalibrationWithTestWeight.ResumeLayout(false);
            this.grpCalibrationWithTestWeight.PerformLayout();
            this.grpECalCalibration.ResumeLayout(false);
            this.grpECalCalibration.PerformLayout();
            this.pnlECalWizard.ResumeLayout(false);
            this.pnlECalWizard.PerformLayout();
            this.grpScaleBuild.ResumeLayout(false);
            this.pnlScaleRBtnS.ResumeLayout(false);
            this.pnlScaleRBtnS.PerformLayout();
            this.TabStatus.ResumeLayout(false);
            this.grpIOStatus.ResumeLayout(false);
            this.grpIOStatus.PerformLayout();
            this.pnlOutInStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOutput5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput1)).EndInit();
            this.grpWeigtOrForceMode.ResumeLayout(false);
            this.grpWeigtOrForceMode.PerformLayout();
            this.TabMemories.ResumeLayout(false);
            this.tabMemory.ResumeLayout(false);
            this.TabMemoryID1.ResumeLayout(false);
            this.TabMemoryID1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IdGrid1)).EndInit();
            this.TabMemoryID1Link.ResumeLayout(false);
            this.TabMemoryID1Link.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgId1Link)).EndInit();
            this.TabMemoryID2.ResumeLayout(false);
            this.TabMemoryID2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IdGrid2)).EndInit();
            this.TabMemoryID2Link.ResumeLayout(false);
            this.TabMemoryID2Link.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgId2Link)).EndInit();
            this.TabMemoryPT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PtGrid)).EndInit();
            this.TabMemoryAPW.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ApwGrid)).EndInit();
            this.TabMemorySetpointC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSetPointC)).EndInit();
            this.TabMemorySetpointW.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSetPointW)).EndInit();
            this.TabPrintOut.ResumeLayout(false);
            this.TabPrintOut.PerformLayout();
            this.grpLabel.ResumeLayout(false);
            this.grpLabel.PerformLayout();
            this.grpEpl.ResumeLayout(false);
            this.grpEpl.PerformLayout();
            this.TabSetPoints.ResumeLayout(false);
            this.grpDescriptionInSetPoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSetPoint)).EndInit();
            this.TabIO.ResumeLayout(false);
            this.grpDescriptionInIO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgIO)).EndInit();
            this.TabGateway.ResumeLayout(false);
            this.grpInterfaceSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGateWay)).EndInit();
            this.grpDescriptionInGateway.ResumeLayout(false);
            this.grpManualAnalog.ResumeLayout(false);
            this.grpManualAnalog.PerformLayout();
            this.grpSlow.ResumeLayout(false);
            this.grpFast.ResumeLayout(false);
            this.grpGatewayInformation.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).EndInit();
            this.pnlDisplay.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
