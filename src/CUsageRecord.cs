/*
 * Carries the usage figures for one print job, plus a collection type that turns a set of report
 * entries into XML and back. CUsageRecord keeps identifying strings, sheet and side counts, start
 * and end times, media descriptions, standard and high-capacity consumable amounts, a staple
 * count, and job and media costs. XmlSerializer writes each of these properties as a short
 * attribute. CReportDataCollection is a typed CollectionBase list of CReportData, with the same
 * file-or-string Serialize and DeSerialize pair that CUILayout uses, and it reports failures as
 * UATException.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects  
{
    /// <summary>
    /// Summary description for CUsageRecord.
    /// </summary>
    [Serializable, XmlType("UsageRecord")]
    public class CUsageRecord
    {
        /// <summary>
        /// All counters and amounts start at zero, strings at empty and both times at
        /// DateTime.MinValue. A record built with the parameterless constructor therefore
        /// serializes as zeros and empty attributes rather than omitting them.
        /// </summary>
        private uint m_sheetsPrinted = 0;
        private uint m_sidesPrinted = 0;
        private double m_stdCyanUsed = 0.0d;
        private double m_stdMagentaUsed = 0.0d;
        private double m_stdYellowUsed = 0.0d;
        private double m_stdBlackUsed = 0.0d;
        private double m_stdMaintenanceKitUsed = 0.0d;
        private double m_hiCapCyanUsed = 0.0d;
        private double m_hiCapMagentaUsed = 0.0d;
        private double m_hiCapYellowUsed = 0.0d;
        private double m_hiCapBlackUsed = 0.0d;
        private double m_hiCapMaintenanceKitUsed = 0.0d;
        private int    m_staplesUsed = 0;
        private double m_totalJobCost = 0.0d;
        private double m_totalMediaCost = 0.0d;
        
        /// <summary>
        /// The setters store whatever string they are given. A null value is left out of the XML,
        /// and because the deserializer builds the object through the parameterless constructor,
        /// that attribute reads back as the empty-string default rather than null.
        /// </summary>
        private string m_macAddress = "";
        private string m_printerModel = "";
        private string m_consumableName = "";
        private string m_userName = "";
        private string m_protocol = "";
        private string m_fileName = "";
        private string m_jobName = "";
        private string m_hostName = "";
        private DateTime m_startTime = DateTime.MinValue;
        private DateTime m_endTime = DateTime.MinValue;
        private String m_mediaType = "";
        private String m_customType = "";
        private String m_mediaSize = "";

        public CUsageRecord()
        {
        }

        /// <summary>
        /// The stored format uses the XML attribute names a to z, then aa and ab, and the property
        /// names never appear in the XML. Renaming a property leaves the format unchanged, but
        /// changing an AttributeName breaks reading of XML already written.
        /// </summary>
        [XmlAttribute(AttributeName="a")]
        public string MAC_ADDRESS
        {
            get
            {
                return this.m_macAddress;
            }

            set
            {
                this.m_macAddress = value;
            }

        } // MAC_ADDRESS

        [XmlAttribute(AttributeName="b")]
        public string PRINTER_MODEL
        {
            get
            {
                return this.m_printerModel;
            }

            set
            {
                this.m_printerModel = value;
            }

        } // PRINTER_MODEL

        [XmlAttribute(AttributeName="c")]
        public string CT_CONSU_NAME
        {
            get
            {
                return this.m_consumableName;
            }

            set
            {
                this.m_consumableName = value;
            }

        } // CT_CONSU_NAME

        [XmlAttribute(AttributeName="d")]
        public string USER_NAME
        {
            get
            {
                return this.m_userName;
            }

            set
            {
                this.m_userName = value;
            }

        } // USER_NAME

        [XmlAttribute(AttributeName="e")]
        public string JAT_PROTOCOL
        {
            get
            {
                return this.m_protocol;
            }

            set
            {
                this.m_protocol = value;
            }

        } // JAT_PROTOCOL

        [XmlAttribute(AttributeName="f")]
        public string JAT_FILE_NAME
        {
            get
            {
                return this.m_fileName;
            }

            set
            {
                this.m_fileName = value;
            }

        } // JAT_FILE_NAME

        [XmlAttribute(AttributeName="g")]
        public string JAT_JOB_NAME
        {
            get
            {
                return this.m_jobName;
            }

            set
            {
                this.m_jobName = value;
            }

        } // JAT_JOB_NAME

        [XmlAttribute(AttributeName="h")]
        public string JAT_HOST_NAME
        {
            get
            {
                return this.m_hostName;
            }

            set
            {
                this.m_hostName = value;
            }

        } // JAT_HOST_NAME

        /// <summary>
        /// Sheet and side counts are uint, so an attribute holding a negative number or a value
        /// above 4294967295 fails deserialization.
        /// </summary>
        [XmlAttribute(AttributeName="i")]
        public uint JAT_SHEETS_PRINTED
        {
            get
            {
                return this.m_sheetsPrinted;
            }

            set
            {
                this.m_sheetsPrinted = value;
            }

        } // JAT_SHEETS_PRINTED

        [XmlAttribute(AttributeName="j")]
        public uint JAT_SIDES_PRINTED
        {
            get
            {
                return this.m_sidesPrinted;
            }

            set
            {
                this.m_sidesPrinted = value;
            }

        } // JAT_SIDES_PRINTED

        /// <summary>
        /// Both times are written as xs:dateTime attribute text. Nothing here checks that
        /// JAT_END_TIME is not earlier than JAT_START_TIME.
        /// </summary>
        [XmlAttribute(AttributeName="k")]
        public DateTime JAT_START_TIME
        {
            get
            {
                return this.m_startTime;
            }

            set
            {
                this.m_startTime = value;
            }

        } // JAT_START_TIME

        [XmlAttribute(AttributeName="l")]
        public DateTime JAT_END_TIME
        {
            get
            {
                return this.m_endTime;
            }

            set
            {
                this.m_endTime = value;
            }

        } // JAT_END_TIME
        
        [XmlAttribute(AttributeName="m")]
        public String JAT_MEDIA_TYPE
        {
            get 
            { 
                return m_mediaType; 
            }
            set 
            { 
                this.m_mediaType = value; 
            }
        } // JAT_MEDIA_TYPE

        [XmlAttribute(AttributeName="n")]
        public String JAT_CUSTOM_TYPE
        {
            get 
            { 
                return m_customType; 
            }
            set 
            { 
                this.m_customType = value; 
            }
        } // JAT_CUSTOM_TYPE

        [XmlAttribute(AttributeName="o")]
        public String JAT_MEDIA_SIZE
        {
            get 
            { 
                return m_mediaSize; 
            }
            set 
            { 
                this.m_mediaSize = value; 
            }
        } // JAT_MEDIA_SIZE

        /// <summary>
        /// The ten consumable amounts, attributes p to y, are doubles in two groups of five,
        /// standard then high-capacity. Each group covers cyan, magenta, yellow, black and the
        /// maintenance kit.
        /// </summary>
        [XmlAttribute(AttributeName="p")]
        public double JAT_STD_CYAN_USED
        {
            get
            {
                return this.m_stdCyanUsed;
            }

            set
            {
                this.m_stdCyanUsed = value;
            }

        } // JAT_STD_CYAN_USED

        [XmlAttribute(AttributeName="q")]
        public double JAT_STD_MAGENTA_USED
        {
            get
            {
                return this.m_stdMagentaUsed;
            }

            set
            {
                this.m_stdMagentaUsed = value;
            }

        } // JAT_STD_MAGENTA_USED

        [XmlAttribute(AttributeName="r")]
        public double JAT_STD_YELLOW_USED
        {
            get
            {
                return this.m_stdYellowUsed;
            }

            set
            {
                this.m_stdYellowUsed = value;
            }

        } // JAT_STD_YELLOW_USED

        [XmlAttribute(AttributeName="s")]
        public double JAT_STD_BLACK_USED
        {
            get
            {
                return this.m_stdBlackUsed;
            }

            set
            {
                this.m_stdBlackUsed = value;
            }

        } // JAT_STD_BLACK_USED

        [XmlAttribute(AttributeName="t")]
        public double JAT_STD_MAINT_KIT_USED
        {
            get
            {
                return this.m_stdMaintenanceKitUsed;
            }

            set
            {
                this.m_stdMaintenanceKitUsed = value;
            }

        } // JAT_STD_MAINT_KIT_USED

        [XmlAttribute(AttributeName="u")]
        public double JAT_HI_CAP_CYAN_USED
        {
            get
            {
                return this.m_hiCapCyanUsed;
            }

            set
            {
                this.m_hiCapCyanUsed = value;
            }

        } // JAT_HI_CAP_CYAN_USED

        [XmlAttribute(AttributeName="v")]
        public double JAT_HI_CAP_MAGENTA_USED
        {
            get
            {
                return this.m_hiCapMagentaUsed;
            }

            set
            {
                this.m_hiCapMagentaUsed = value;
            }

        } // JAT_HI_CAP_MAGENTA_USED

        [XmlAttribute(AttributeName="w")]
        public double JAT_HI_CAP_YELLOW_USED
        {
            get
            {
                return this.m_hiCapYellowUsed;
            }

            set
            {
                this.m_hiCapYellowUsed = value;
            }

        } // JAT_HI_CAP_YELLOW_USED

        [XmlAttribute(AttributeName="x")]
        public double JAT_HI_CAP_BLACK_USED
        {
            get
            {
                return this.m_hiCapBlackUsed;
            }

            set
            {
                this.m_hiCapBlackUsed = value;
            }

        } // JAT_HI_CAP_BLACK_USED

        [XmlAttribute(AttributeName="y")]
        public double JAT_HI_CAP_MAINT_KIT_USED
        {
            get
            {
                return this.m_hiCapMaintenanceKitUsed;
            }

            set
            {
                this.m_hiCapMaintenanceKitUsed = value;
            }

        } // JAT_HI_CAP_MAINT_KIT_USED

        /// <summary>
        /// Unlike the other counts this is a signed int, so a negative value is stored and written
        /// as it is.
        /// </summary>
        [XmlAttribute(AttributeName="z")]
        public int JAT_STAPLES_USED
        {
            get
            {
                return this.m_staplesUsed;
            }

            set
            {
                this.m_staplesUsed = value;
            }

        } // JAT_STAPLES_USED

        /// <summary>
        /// Both costs are stored as given. This class does not add the media cost into the job
        /// total or derive either value from the usage amounts.
        /// </summary>
        [XmlAttribute(AttributeName="aa")]
        public double JAT_TOTAL_JOB_COST
        {
            get
            {
                return this.m_totalJobCost;
            }

            set
            {
                this.m_totalJobCost = value;
            }

        } // JAT_TOTAL_JOB_COST

        [XmlAttribute(AttributeName="ab")]
        public double JAT_MEDIA_COST
        {
            get
            {
                return this.m_totalMediaCost;
            }

            set
            {
                this.m_totalMediaCost = value;
            }

        } // JAT_MEDIA_COST

    }

    /// <summary>
    /// Summary description for CReportDataCollection.
    /// </summary>
    /// 
    public class CReportDataCollection: System.Collections.CollectionBase
    {
        public CReportDataCollection()
        {
        }

        /// <summary>
        /// Reads cast the untyped slot back to CReportData. Writes go through List, so OnValidate
        /// runs before the slot is replaced.
        /// </summary>
        public CReportData this[int index] 
        { 
            get 
            {
                return (CReportData)List[index];
            }
            set 
            {
                List[index] = value;
            }
        }

        public int Add(CReportData aReportData) 
        {
            return List.Add(aReportData);
        }
  
        /// <summary>
        /// Unlike the consumable cost list, lookup here is by object through the list's
        /// Equals-based IndexOf, and it returns -1 when the item is absent.
        /// </summary>
        public int IndexOf(CReportData aReportData) 
        {
            return List.IndexOf(aReportData);
        }

        public void Insert(int index, CReportData aReportData) 
        {
            List.Insert(index, aReportData);
        }
  
        /// <summary>
        /// Throws ArgumentOutOfRangeException when index is outside 0..Count-1.
        /// </summary>
        public void Remove(int index) 
        {
            List.RemoveAt(index);
        }
  
        public bool Contains(CReportData aReportData) 
        {
            return List.Contains(aReportData);
        }
        /// <summary>
        /// Runs on add, insert and assignment. Null gives ArgumentNullException, and any type other
        /// than exactly CReportData, subclasses included, gives ArgumentException.
        /// </summary>
        protected override void OnValidate(Object aReportData) 
        {
            if (aReportData == null)
            {
                throw new ArgumentNullException();
            }

            if (aReportData.GetType() != Type.GetType("Obrefen.UAT.BusinessObjects.CReportData"))
            {
                throw new ArgumentException();
            }
        }

        // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vbcon/html/vbconxmlserialization.asp
        public string Serialize(string fileName)
        {
            // Writes the collection to fileName and returns null, or returns the XML when fileName
            // is null or empty. XmlSerializer treats this CollectionBase subclass as a list
            // through its indexer and Add, so the output holds the items. A failure closes any
            // open writer and rethrows as UATException with SERIALIZATION_FAILED.
            System.IO.TextWriter writer = null;
            System.IO.StringWriter sWriter = null;

            try
            {
                XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(CReportDataCollection));
                
                if (fileName != null && fileName != "")
                {
                    // Only the file write is locked, on this instance, and the StreamWriter
                    // replaces any existing file content.
                    lock (this)
                    {
                        writer = new System.IO.StreamWriter(fileName);
                        ser.Serialize(writer, this);
                        writer.Close();
                    }
                    writer = null;
                    return(null);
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
        }

        /// <summary>
        /// A null or empty str returns null. isFile decides whether str is a path or URI read by
        /// XmlTextReader, or the XML text read through a StringReader. A failure in either branch
        /// is wrapped in a UATException with DESERIALIZATION_FAILED.
        /// </summary>
        public static CReportDataCollection DeSerialize(string str, bool isFile)
        {
            if (str == null || str == "") 
            { 
                return null;
            }
            
            XmlTextReader reader = null;
            System.IO.StringReader sReader = null;

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(CReportDataCollection));
                CReportDataCollection props = null;

                if (isFile)
                {
                    // File reads are serialized on the type object. Serialize locks on an instance
                    // instead, so these locks do not keep a read and a write of the same file
                    // apart.
                    lock (typeof(CReportDataCollection))
                    {
                        reader = new XmlTextReader(str);
                        // Clearing XmlResolver keeps the reader from fetching external resources
                        // referenced by the file.
                        reader.XmlResolver = null;
                        props = (CReportDataCollection)ser.Deserialize(reader);
                        reader.Close();
                    }
                    reader = null;
                }
                else
                {
                    sReader = new System.IO.StringReader(str);
                    props = (CReportDataCollection)ser.Deserialize(sReader);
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
        }
    }

}
