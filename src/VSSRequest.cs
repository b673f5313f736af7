/*
 * Describes a VSS command request as an XML type in a fixed namespace, so XmlSerializer writes
 * each public property as a child element in that namespace. The class has no constructor, so
 * every property starts as null until a caller sets it.
 */
using System.Xml.Serialization;

namespace evteTia
{
    /// <summary>
    /// VSSResponse declares the same namespace, so requests and responses share one schema
    /// namespace.
    /// </summary>
    [XmlType(Namespace = "http://sales.example/webservices/wssalessrvr/VSSMessage.xsd")]
    public class VSSRequest
    {

        /// <summary>
        /// Each private field backs exactly one public property of the same base name; the
        /// properties add no logic.
        /// </summary>
        private string serverField;

        private string clientidField;

        private string transidtempField;

        private string cmdnameField;

        private string param1Field;

        private string param2Field;

        private string param3Field;

        private string param4Field;

        private string param5Field;

        private string param6Field;

        private string returnbinaryField;

        private string batchcontinueonresultcodesField;

        /// <summary>
        /// The lowercase property names are the XML element names, because no XmlElement attribute
        /// renames them.
        /// </summary>
        public string server
        {
            get { return this.serverField; }
            set { this.serverField = value; }
        }

        public string clientid
        {
            get { return this.clientidField; }
            set { this.clientidField = value; }
        }

        public string transidtemp
        {
            get { return this.transidtempField; }
            set { this.transidtempField = value; }
        }

        /// <summary>
        /// cmdname and param1 to param6 have the same shape as the MethodName and Param1 to Param6
        /// arguments of the string-based VSSProvider.Execute overload, so this object carries the
        /// same kind of call.
        /// </summary>
        public string cmdname
        {
            get { return this.cmdnameField; }
            set { this.cmdnameField = value; }
        }

        public string param1
        {
            get { return this.param1Field; }
            set { this.param1Field = value; }
        }

        public string param2
        {
            get { return this.param2Field; }
            set { this.param2Field = value; }
        }

        public string param3
        {
            get { return this.param3Field; }
            set { this.param3Field = value; }
        }

        public string param4
        {
            get { return this.param4Field; }
            set { this.param4Field = value; }
        }

        public string param5
        {
            get { return this.param5Field; }
            set { this.param5Field = value; }
        }

        public string param6
        {
            get { return this.param6Field; }
            set { this.param6Field = value; }
        }

        /// <summary>
        /// returnbinary is a string rather than a bool, so whatever text the caller sets is written
        /// as is.
        /// </summary>
        public string returnbinary
        {
            get { return this.returnbinaryField; }
            set { this.returnbinaryField = value; }
        }

        /// <summary>
        /// This property has no XML attribute, so when it is null XmlSerializer leaves the element
        /// out instead of writing an empty one.
        /// </summary>
        public string batchcontinueonresultcodes
        {
            get { return this.batchcontinueonresultcodesField; }
            set { this.batchcontinueonresultcodesField = value; }
        }
    }
}
