/*
 * Loads English.xml from the test output folder through a BX23 or BX25 device. It then checks that
 * the lists the program reads have the tags, read formats, value counts and addresses the code
 * relies on. Load sets GlobalVariable.pathExe, xmlName and deviceString, then builds the device
 * and passes it to DeviceTools.changeDifferentParameter before returning it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Devices
{
    /// <summary>
    /// English.xml as FillGlobalParameter loads it for the models.
    /// </summary>
    public class LanguageFileTests
    {
        static FillGlobalParameter Load(string model)
        {
            // Drops the trailing slash or backslash that BaseDirectory ends with.
            GlobalVariable.pathExe = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            GlobalVariable.xmlName = "English.xml";
            GlobalVariable.deviceString = model;
            // Any model other than BX23 builds a BX25.
            FillGlobalParameter device = model == "BX23" ? (FillGlobalParameter)new BX23() : new BX25();
            DeviceTools.changeDifferentParameter(device);
            return device;
        }

        static Parameter Tag(List<Parameter> list, string tag)
        {
            // Single throws when the tag is missing or repeated, so every lookup also asserts that
            // the tag occurs exactly once.
            return list.Single(p => p.TagName == tag);
        }

        [Fact]
        public void EveryListTheProgramUsesIsFilled()
        {
            FillGlobalParameter device = Load("BX25");
            foreach (var list in new[] { device.ParameterList, device.SetPointList, device.IOList, device.ProfiBusList, device.ProfiNetList, device.CanOpenList,
                device.AnalogueList, device.EthernetList, device.EtherCatList, device.EthernetIPList, device.CCLinkList, device.PowerLinkList, device.CalibrationList })
                Assert.NotEmpty(list);
        }

        [Fact]
        public void BX23LosesOnlyItsIdMemoriesAndKeepsEnoughRows()
        {
            FillGlobalParameter bx23 = Load("BX23");
            // For BX23, every row whose number starts with 4 must be inactive and at least 97 rows
            // stay active. BX25 must have such rows and keep all of them active, so the first
            // check is not empty.
            Assert.All(bx23.ParameterList.Where(p => p.ParameterParNo.StartsWith("4")), p => Assert.False(p.Aktif));
            Assert.True(bx23.ParameterList.Count(p => p.Aktif) >= 97);
            FillGlobalParameter bx25 = Load("BX25");
            Assert.All(bx25.ParameterList, p => Assert.True(p.Aktif));
            Assert.Contains(bx25.ParameterList, p => p.ParameterParNo.StartsWith("4"));
        }

        [Fact]
        public void ParametersTheRulesReadAreThere()
        {
            List<Parameter> list = Load("BX25").ParameterList;
            foreach (string tag in new[] { "[111]", "[121]", "[131]", "[151]" })
                Assert.True(Tag(list, tag).valueArray.Length >= 7);
            // The first three values of [251] must be these three date orders, in this sequence.
            Assert.Equal(new[] { "DD.MM.YY", "MM.DD.YY", "YY.MM.DD" }, Tag(list, "[251]").valueArray.Take(3).Select(v => v.Language));
            // The row after [252] must read as Time from byte 1, so the date and time rows sit
            // next to each other.
            int date = list.FindIndex(p => p.TagName == "[252]");
            Assert.Equal("Date", list[date].ReadFormat);
            Assert.Equal("Time", list[date + 1].ReadFormat);
            Assert.Equal(1, list[date + 1].FirstByte);
            Assert.Equal("Date", Tag(list, "[823]").ReadFormat);
            Assert.Equal("Char", Tag(list, "[255]").ReadFormat);
            Assert.Equal(4, Tag(list, "[311]").valueArray.Length);
            Assert.Equal(3, Tag(list, "[312]").valueArray.Length);
            foreach (string tag in new[] { "[511]", "[517]", "[518]", "[519]", "[821]", "[822]", "[15A]" })
                Tag(list, tag);
            foreach (string format in new[] { "Byte", "SPByte", "ByteTekNokta", "ByteDecimal", "Char", "Date", "Time", "Ip", "Mac", "Bit" })
                Assert.Contains(list, p => p.ReadFormat == format);
            // Every Bit row must have a LastByte from 1 to 8.
            Assert.All(list.Where(p => p.ReadFormat == "Bit"), p => Assert.InRange(p.LastByte, 1, 8));
        }

        [Fact]
        public void DecimalLimitsReadTheSameUnderAPointCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // The en-US culture is set only for this load and restored in finally; the maximum of
            // [O63] must still come out as exactly 9999.9.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Assert.Equal(9999.9, Tag(Load("BX25").IOList, "[O63]").MaxValue);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SetpointIoAndAnalogueRowsSitWhereTheFormReadsThem()
        {
            FillGlobalParameter device = Load("BX25");
            List<Parameter> sp = device.SetPointList;
            // Row 0 carries address 1 and rows 1 to 6 are SP1 to SP6. SP1 sits at 47009 from byte
            // 21, SP5 ends at byte 40, and SP6 moves to 47010.
            Assert.Equal(1, sp[0].DeviceAdd);
            for (int i = 1; i <= 6; i++)
                Assert.Equal("[SP" + i + "]", sp[i].TagName);
            Assert.Equal(47009, sp[1].DeviceAdd);
            Assert.Equal(21, sp[1].FirstByte);
            Assert.Equal(40, sp[5].LastByte);
            Assert.Equal(47010, sp[6].DeviceAdd);
            Assert.True(device.IOList.Count >= 12);
            // Row 11 of IOList must have no values, which is why at least 12 rows are required.
            Assert.Empty(device.IOList[11].valueArray);
            List<Parameter> analogue = device.AnalogueList;
            Assert.Equal(4, analogue[0].valueArray.Length);
            Assert.Equal("ByteTekNokta", analogue[1].ReadFormat);
            Assert.Equal("Char", analogue[4].ReadFormat);
            Assert.True(analogue[6].valueArray.Length >= 2);
            Assert.Contains(analogue, p => p.TagName == "[191]");
            Assert.Contains(analogue, p => p.TagName == "[197]");
        }

        [Fact]
        public void CalibrationEntriesFollowTheDeviceTables()
        {
            List<Parameter> cal = Load("BX25").CalibrationList;
            Func<string, Parameter> key = k => cal.Single(p => p.ParameterParNo == k);
            Assert.Equal(5, key("OperationMode").valueArray.Length);
            // OperationMode and Capacity3 must share one word size.
            Assert.Equal(key("OperationMode").WordSize, key("Capacity3").WordSize);
            // Each Increment1 text must equal getIncrementPart of its device value, which ties the
            // file to the table in DeviceTools.
            foreach (Values v in key("Increment1").valueArray)
                Assert.Equal(DeviceTools.getIncrementPart(Convert.ToInt32(v.DeviceValue)), Convert.ToDouble(v.Language));
            Assert.Equal(new[] { "g", "kg", "t", "lb", "oz", "without unit" }, key("Unit").valueArray.Select(v => v.Language));
            Assert.Equal("Unit", key("Unit1").Description);
            Assert.True(key("Approved").valueArray.Length >= 3);
            foreach (string k in new[] { "eCalCapacity", "eCalAvarageLoadCellOutput", "eCalPreload" })
                Assert.Equal("ByteECal", key(k).ReadFormat);
            Assert.Equal(2, key("AnalogueZero").WordSize);
            Assert.Equal(2, key("AnalogueSpan").WordSize);
        }
    }
}
