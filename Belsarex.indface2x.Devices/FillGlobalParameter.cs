/*
 * Loads one XML file, whose path is built from GlobalVariable, and turns each of fourteen element
 * names into its own list of Parameter objects, each carrying the values from its ValueArray
 * children. The constructor does all the loading through ParameterFilling, one call per list, so
 * every list is filled before a derived constructor body runs. An element that fails to parse is
 * skipped without notice.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Belsarex.indFace2x.Core;

namespace Belsarex.indface2x.Devices
{
    public abstract class FillGlobalParameter
    {
        /// <summary>
        /// These DeviceValues lists are not assigned in this class, so they start as null.
        /// </summary>
        public List<DeviceValues> ParameterDeviceValuesList;
        public List<DeviceValues> SetpointDeviceValuesList;
        public List<DeviceValues> IODeviceValuesList;
        public List<DeviceValues> GatewayDeviceValuesList;

        /// <summary>
        /// Shared by the constructor and ParameterFilling, and it must be loaded before any
        /// ParameterFilling call.
        /// </summary>
        XmlDocument xdoc = new XmlDocument();
        public List<Parameter> ParameterList = new List<Parameter>();
        public List<Parameter> SetPointList = new List<Parameter>();
        public List<Parameter> IOList = new List<Parameter>();
        public List<Parameter> ProfiBusList = new List<Parameter>();
        public List<Parameter> ProfiNetList = new List<Parameter>();
        public List<Parameter> CanOpenList = new List<Parameter>();
        public List<Parameter> AnalogueList = new List<Parameter>();
        public List<Parameter> EthernetList = new List<Parameter>();
        public List<Parameter> EtherCatList = new List<Parameter>();
        public List<Parameter> EthernetIPList = new List<Parameter>();
        public List<Parameter> CCLinkList = new List<Parameter>();
        public List<Parameter> PowerLinkList = new List<Parameter>();
        public List<Parameter> CalibrationList = new List<Parameter>();
        public List<Parameter> TitleAndFootnoteList = new List<Parameter>();

        public FillGlobalParameter()
        {
            // A missing or malformed file throws here, and nothing catches it, so construction
            // fails.
            xdoc.Load(GlobalVariable.pathExe + "\\" + GlobalVariable.xmlName);
            ParameterFilling("Parameter", ParameterList);
            ParameterFilling("ParameterSetPoint", SetPointList);
            ParameterFilling("ParameterIO", IOList);
            ParameterFilling("ParameterProfiBus", ProfiBusList);
            ParameterFilling("ParameterProfiNet", ProfiNetList);
            ParameterFilling("ParameterCanOpen", CanOpenList);
            ParameterFilling("ParameterAnalogue", AnalogueList);
            ParameterFilling("ParameterEthernet", EthernetList);
            ParameterFilling("ParameterEtherCat", EtherCatList);
            ParameterFilling("ParameterEthernetIP", EthernetIPList);
            ParameterFilling("ParameterCCLink", CCLinkList);
            ParameterFilling("ParameterPowerLink", PowerLinkList);
            ParameterFilling("Calibration", CalibrationList);
            ParameterFilling("ParameterTitleAndFootnote", TitleAndFootnoteList);
        }

        private void ParameterFilling(string xmlTagName, List<Parameter> ParamList)
        {
            XmlNodeList childs = xdoc.GetElementsByTagName(xmlTagName);
            foreach (XmlNode child in childs)
            {
                // A missing child element gives a null and a NullReferenceException, and
                // non-numeric text gives a FormatException; either drops only this element from
                // the list.
                try
                {
                    Parameter par = new Parameter(child["Name"].InnerText, child["TagName"].InnerText, Convert.ToInt32(child["DeviceAdd"].InnerText),
                                child["Description"].InnerText, child["DefaultDeviceValue"].InnerText, child.Attributes["ParNo"].InnerText, true,
                                Convert.ToInt32(child["FirstByte"].InnerText), Convert.ToInt32(child["LastByte"].InnerText),
                                Convert.ToInt32(child["WordSize"].InnerText), child["ReadFormat"].InnerText, Convert.ToDouble(Tools.changeWithDecimalSeperator(child["MaxValue"].InnerText)),
                                Convert.ToDouble(Tools.changeWithDecimalSeperator(child["MinValue"].InnerText)));

                    //Parameter için valueleri ayarlıyoruz
                    XmlNodeList childsNodeValue = xdoc.DocumentElement.SelectNodes(xmlTagName + "[@ParNo='" + child.Attributes["ParNo"].InnerText + "']/ValueArray");
                    // The query above looks only at direct children of the root with the same tag
                    // and ParNo, so duplicate ParNo values merge: two Parameter elements with
                    // ParNo 5 and two ValueArray children each both get four values.
                    Values[] parameterValuesArray = new Values[childsNodeValue.Count];
                    int i = 0;
                    foreach (XmlNode childValue in childsNodeValue)
                    {
                        // Attributes[0] is the first attribute whatever its name, and a ValueArray
                        // with no attributes throws, which drops the whole parameter.
                        Values item = new Values(childValue.Attributes[0].InnerText, childValue.InnerText);
                        parameterValuesArray[i] = item;
                        i++;
                    }
                    par.valueArray = parameterValuesArray;
                    // The parameter is added only after its value array is complete, so a
                    // half-built parameter never reaches the list.
                    ParamList.Add(par);
                }
                catch
                {
                }
            }
        }
    }
}
