/*
 * Defines a saved view layout and writes or reads it as XML. CUILayout holds a view name, two byte
 * flags, an optional day-of-week filter, optional start and end dates and an array of column
 * settings. All of these are public fields, so XmlSerializer maps them directly, and CDayOfWeek,
 * CDate and CColumn are the nested parts. Serialize writes the whole graph to a file or returns it
 * as a string. The static DeSerialize rebuilds it from either source and wraps any failure in a
 * UATException.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
    /// <summary>
    /// Summary description for CUILayout.
    /// </summary>
    /// 
    [XmlType("settings")]
    public class CUILayout
    {
        private const string XML_SERIALIZE_NAME_name = "name";
        private const string XML_SERIALIZE_NAME_default_view = "default_view";
        private const string XML_SERIALIZE_NAME_view_all_records = "view_all_records";
        private const string XML_SERIALIZE_NAME_daily = "daily";
        private const string XML_SERIALIZE_NAME_start_date = "start_date";
        private const string XML_SERIALIZE_NAME_end_date = "end_date";
        private const string XML_SERIALIZE_NAME_columns = "columns";
        /// <summary>
        /// m_isViewAllRecords defaults to 1 and m_isDefault to 0. The nested objects start null,
        /// and XmlSerializer writes no daily, start_date, end_date or columns element for a member
        /// that is still null, so those members come back null after a round trip.
        /// </summary>
        [XmlElement(XML_SERIALIZE_NAME_name)]
        public string					m_viewName = "";
        [XmlElement(XML_SERIALIZE_NAME_default_view)]
        public byte	m_isDefault = 0;
        [XmlElement(XML_SERIALIZE_NAME_view_all_records)]
        public byte	m_isViewAllRecords = 1;
        [XmlElement(XML_SERIALIZE_NAME_daily)]
        public CDayOfWeek			m_dayOfWeek = null;
        [XmlElement(XML_SERIALIZE_NAME_start_date)]
        public CDate				m_startDate = null;
        [XmlElement(XML_SERIALIZE_NAME_end_date)]
        public CDate				m_endDate = null;
        /// <summary>
        /// Each CColumn in the array is written inside the columns element as an element named
        /// column, the name that CColumn's XmlType gives it.
        /// </summary>
        [XmlArray(XML_SERIALIZE_NAME_columns)]
        public CColumn[]			m_columns = null;


        
		public CUILayout()
        {
        } // CUILayout()

        /// <summary>
        /// Stores the arguments as given, null included, without copying the array or the nested
        /// objects.
        /// </summary>
        public CUILayout(
            string viewName
            ,byte isDefault
            ,byte isViewAllRecords
            ,CDayOfWeek dayOfWeek
            ,CDate startDate
            ,CDate endDate
            ,CColumn[] columns)
        {
            m_viewName = viewName;
            m_isDefault = isDefault;
            m_isViewAllRecords = isViewAllRecords;
            m_dayOfWeek = dayOfWeek;
            m_startDate = startDate;
            m_endDate = endDate;
            m_columns = columns;
        } // CUILayout()

        // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vbcon/html/vbconxmlserialization.asp
        public string Serialize(string fileName)
        {
            // Returns null after writing to fileName, or returns the XML text when fileName is
            // null or empty. A new XmlSerializer is built on every call. Each writer reference is
            // set back to null once closed, so the catch closes only a writer left open by a
            // failure, then rethrows as a UATException carrying the original message.
            System.IO.TextWriter writer = null;
            System.IO.StringWriter sWriter = null;

            try
            {
                XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(CUILayout));

                if (fileName != null && fileName != "")
                {
                    // Only the file path takes a lock, and it locks on this instance. The
                    // StreamWriter overwrites any existing file.
                    lock (this)
                    {
                        writer = new System.IO.StreamWriter(fileName);
                        ser.Serialize(writer, this);
                        writer.Close();
                    }
                    writer = null;
                    return (null);
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sWriter = new System.IO.StringWriter(sb);
                    ser.Serialize(sWriter, this);
                    string result = sWriter.ToString();
                    sWriter.Close();
                    sWriter = null;
                    return result;
                }
            }
            catch (System.Exception e)
            {
                if (writer != null) writer.Close();
                if (sWriter != null) sWriter.Close();
                throw new UATException(enErrorCodes.SERIALIZATION_FAILED, e.Message);
            }
        } // Serialize

        /// <summary>
        /// Returns null for null or empty input instead of throwing. When isFile is true, str is
        /// the path or URI handed to XmlTextReader; otherwise str is the XML text itself, read
        /// through a StringReader. Any failure, malformed XML included, surfaces as a UATException
        /// with DESERIALIZATION_FAILED.
        /// </summary>
        public static CUILayout DeSerialize(string str, bool isFile)
        {
            if (str == null || str == "")
            {
                return null;
            }

            XmlTextReader reader = null;
            System.IO.StringReader sReader = null;

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(CUILayout));
                CUILayout props = null;

                if (isFile)
                {
                    // File reads lock on the CUILayout type object, so two file reads through this
                    // method run one at a time. This does not exclude a concurrent Serialize,
                    // which locks on an instance.
                    lock (typeof(CUILayout))
                    {
                        reader = new XmlTextReader(str);
                        // Clearing XmlResolver stops the reader from fetching external resources,
                        // such as referenced DTDs, while parsing.
                        reader.XmlResolver = null;
                        props = (CUILayout)ser.Deserialize(reader);
                        reader.Close();
                    }
                    reader = null;
                }
                else
                {
                    sReader = new System.IO.StringReader(str);
                    props = (CUILayout)ser.Deserialize(sReader);
                    sReader.Close();
                    sReader = null;
                }
                return props;
            }
            catch (System.Exception e)
            {
                if (reader != null) reader.Close();
                if (sReader != null) sReader.Close();
                throw new UATException(enErrorCodes.DESERIALIZATION_FAILED, e.Message);
            }
        } // DeSerialize()
    } // CUILayout

    //---------------------------------------------------------------
    // CDayOfWeek
    //---------------------------------------------------------------
    public class CDayOfWeek
    {
        /// <summary>
        /// Seven per-day byte flags, each defaulting to 1 and written as the elements mon to sun.
        /// </summary>
        private const string XML_SERIALIZE_NAME_mon = "mon";
        private const string XML_SERIALIZE_NAME_tue = "tue";
        private const string XML_SERIALIZE_NAME_wed = "wed";
        private const string XML_SERIALIZE_NAME_thu = "thu";
        private const string XML_SERIALIZE_NAME_fri = "fri";
        private const string XML_SERIALIZE_NAME_sat = "sat";
        private const string XML_SERIALIZE_NAME_sun = "sun";
        [XmlElement(XML_SERIALIZE_NAME_mon)]
        public byte m_monday = 1;
        [XmlElement(XML_SERIALIZE_NAME_tue)]
        public byte m_tuesday = 1;
        [XmlElement(XML_SERIALIZE_NAME_wed)]
        public byte m_wenesday = 1;
        [XmlElement(XML_SERIALIZE_NAME_thu)]
        public byte m_thursday = 1;
        [XmlElement(XML_SERIALIZE_NAME_fri)]
        public byte m_friday = 1;
        [XmlElement(XML_SERIALIZE_NAME_sat)]
        public byte m_saturday = 1;
        [XmlElement(XML_SERIALIZE_NAME_sun)]
        public byte m_sunday = 1;

        public CDayOfWeek()
        {
        } // CDayOfWeek()
        public CDayOfWeek(byte mon
            , byte tue
            , byte wed
            , byte thu
            , byte fri
            , byte sat
            , byte sun)
        {
            m_monday = mon;
            m_tuesday = tue;
            m_wenesday = wed;
            m_thursday = thu;
            m_friday = fri;
            m_saturday = sat;
            m_sunday = sun;
        } // CDayOfWeek()
    } // CDayOfWeek

    //---------------------------------------------------------------
    // CDate
    //---------------------------------------------------------------
    public class CDate 
    {
        /// <summary>
        /// Wraps a single DateTime in a datetime element. An instance built with the parameterless
        /// constructor holds DateTime.MinValue.
        /// </summary>
        private const string XML_SERIALIZE_NAME_datetime = "datetime";
        [XmlElement(XML_SERIALIZE_NAME_datetime)]
        public DateTime m_dateTime = DateTime.MinValue;

        public CDate()
        {
        } // CDate()

        public CDate(DateTime dateTime)
        {
            m_dateTime = dateTime;
        } // CDate()
    } // CDate
    
    //---------------------------------------------------------------
    // CColumn
    //---------------------------------------------------------------
	[XmlType("column")]
    public class CColumn
    {
        /// <summary>
        /// The three fields are written as attributes of the column element rather than as child
        /// elements. m_show defaults to 1 and m_sortPriority to 0.
        /// </summary>
        private const string XML_SERIALIZE_NAME_name = "name";
        private const string XML_SERIALIZE_NAME_show = "show";
        private const string XML_SERIALIZE_NAME_sort = "sort";
        [XmlAttribute(XML_SERIALIZE_NAME_sort)]
        public byte		m_sortPriority = 0;
        [XmlAttribute(XML_SERIALIZE_NAME_name)]
        public string	m_name = "";
        [XmlAttribute(XML_SERIALIZE_NAME_show)]
        public byte		m_show = 1;

        public CColumn()
        {
        }//CColumn()

        public CColumn(string name, byte show, byte sortPriority)
        {
            m_name = name;
            m_show = show;
            m_sortPriority = sortPriority;
        }//CColumn()
    } // CColumn

}
