/*
 * Carries the reply to a VSS command in the same XML namespace as VSSRequest. It holds a return
 * code, return data as text or as base64 binary, and a log entry list.
 */
#region

using System.Xml.Serialization;

#endregion

namespace evteTia
{
    [XmlType(Namespace = "http://sales.example/webservices/wssalessrvr/VSSMessage.xsd")]
    public class VSSResponse
    {

        private string returncodeField;

        private string returndataField;

        private byte[] returndatabinaryField;

        private string logentrylistField;

        private string[,] a_strVssData;

        /// <summary>
        /// DataType integer declares the element as xs:integer while the value is still held as a
        /// string.
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string returncode
        {
            get { return this.returncodeField; }
            set { this.returncodeField = value; }
        }

        /// <summary>
        /// IsNullable true makes a null value appear as an element marked xsi:nil instead of being
        /// left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string returndata
        {
            get { return this.returndataField; }
            set { this.returndataField = value; }
        }

        /// <summary>
        /// The byte array is written as base64 text; it is nullable in the same way as returndata.
        /// </summary>
        [XmlElement(DataType = "base64Binary", IsNullable = true)]
        public byte[] returndatabinary
        {
            get { return this.returndatabinaryField; }
            set { this.returndatabinaryField = value; }
        }

        public string logentrylist
        {
            get { return this.logentrylistField; }
            set { this.logentrylistField = value; }
        }
    }
}
