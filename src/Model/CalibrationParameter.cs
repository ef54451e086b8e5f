/*
 * A named coefficient value that is written to XML as two attributes, Name and Value.
 */
using System.Xml.Serialization;

namespace CalibrationCaseMx210.Model
{
    [System.Serializable()]
    public class CalibrationParameter
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public double Value { get; set; }
    }
}
