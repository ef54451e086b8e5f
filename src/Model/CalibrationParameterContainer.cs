/*
 * Holds a device's name and serial number with its list of calibration parameters, laid out for
 * XML serialization: name and serial as attributes, the list under a CalibrationParameters
 * element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalibrationCaseMx210.Model
{
    [System.Serializable()]
    public class CalibrationParameterContainer
    {
        [XmlAttribute]
        public string DeviceName { get; set; }

        [XmlAttribute]
        public string DeviceSerialNumber { get; set; }

        [XmlArray(ElementName = "CalibrationParameters")]
        public List<CalibrationParameter> Parameters { get; set; }

        public CalibrationParameterContainer()
        {
            // Starts with an empty list so callers can add parameters without a null check.
            Parameters = new List<CalibrationParameter>();
        }
    }
}
