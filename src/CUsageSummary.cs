/*
 * Holds aggregate usage figures for a report: job and sheet totals, sheets per job, total cost,
 * cost per paper and per transparency, and paper and transparency job counts and costs. Each value
 * is a plain property over a private field, and XmlSerializer writes it as an element whose name
 * matches the property. Nothing in the class computes one figure from another, so whoever fills it
 * must set each value, including the ratios, for them to agree.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CUsageSummary.
	/// </summary>
	public class CUsageSummary
	{
        private const string XML_SERIALIZE_NAME_TotalJobs = "TotalJobs";
        private const string XML_SERIALIZE_NAME_TotalSheets = "TotalSheets";
        private const string XML_SERIALIZE_NAME_SheetsPerJob = "SheetsPerJob";
        private const string XML_SERIALIZE_NAME_TotalCost = "TotalCost";
        private const string XML_SERIALIZE_NAME_CostPerPaper = "CostPerPaper";
        private const string XML_SERIALIZE_NAME_CostPerTransparency = "CostPerTransparency";
        private const string XML_SERIALIZE_NAME_TotalPaperJobCost = "TotalPaperJobCost";
        private const string XML_SERIALIZE_NAME_TotalTransparencyJobCost = "TotalTransparencyJobCost";
        private const string XML_SERIALIZE_NAME_TotalPaperJobs = "TotalPaperJobs";
        private const string XML_SERIALIZE_NAME_TotalTransparencyJobs = "TotalTransparencyJobs";
        
        /// <summary>
        /// Counts are long and money or ratio values are double, all starting at zero, so an
        /// unfilled summary serializes as zeros rather than as missing elements.
        /// </summary>
        private long m_totalJobs = 0;
        private long m_totalSheets = 0;
        private double m_sheetsPerJob = 0;
        private double m_totalCost = 0;
        private double m_costPerPaper = 0.0;
        private double m_costPerTransparency = 0.0;
        private double m_totalPaperJobCost = 0.0;
        private double m_totalTransparencyJobCost = 0.0;
        private long m_totalPaperJobs = 0;
        private long m_totalTransparencyJobs = 0;

		public CUsageSummary()
		{
		}

        [XmlElement(ElementName=XML_SERIALIZE_NAME_TotalJobs)]
        public long TotalJobs
        {
            get
            {
                return this.m_totalJobs;
            }

            set
            {
                this.m_totalJobs = value;

            }// [TotalJobs()

        } // TotalJobs

        [XmlElement(ElementName=XML_SERIALIZE_NAME_TotalSheets)]
        public long TotalSheets
        {
            get
            {
                return this.m_totalSheets;
            }

            set
            {
                this.m_totalSheets = value;

            }// [TotalSheets()

        } // TotalSheets

        /// <summary>
        /// This value is stored as given, not derived. With TotalSheets 120 and TotalJobs 40 it
        /// still reads 0 until a caller sets it, for example to 3, and setting TotalJobs or
        /// TotalSheets later leaves it unchanged.
        /// </summary>
        [XmlElement(ElementName=XML_SERIALIZE_NAME_SheetsPerJob)]
        public double SheetsPerJob
        {
            get
            {
                return this.m_sheetsPerJob;
            }

            set
            {
                this.m_sheetsPerJob = value;

            }// [SheetsPerJob()

        } // SheetsPerJob

        [XmlElement(ElementName=XML_SERIALIZE_NAME_TotalCost)]
        public double TotalCost
        {
            get
            {
                return this.m_totalCost;
            }

            set
            {
                this.m_totalCost = value;

            }// [TotalCost()

        } // TotalCost

        /// <summary>
        /// The per-unit costs are likewise stored as given, not computed from TotalPaperJobCost or
        /// TotalTransparencyJobCost and their job counts.
        /// </summary>
        [XmlElement(ElementName=XML_SERIALIZE_NAME_CostPerPaper)]
        public double CostPerPaper
        {
            get
            {
                return this.m_costPerPaper;
            }

            set
            {
                this.m_costPerPaper = value;

            }// [CostPerPaper()

        } // CostPerPaper

        [XmlElement(ElementName=XML_SERIALIZE_NAME_CostPerTransparency)]
        public double CostPerTransparency
        {
            get
            {
                return this.m_costPerTransparency;
            }

            set
            {
                this.m_costPerTransparency = value;

            }// [CostPerTransparency()

        } // CostPerTransparency

        [XmlElement(ElementName=XML_SERIALIZE_NAME_TotalPaperJobCost)]
        public double TotalPaperJobCost
        {
            get
            {
                return this.m_totalPaperJobCost;
            }

            set
            {
                this.m_totalPaperJobCost = value;

            }// [TotalPaperJobCost()

        } // TotalPaperJobCost
        
        [XmlElement(ElementName=XML_SERIALIZE_NAME_TotalTransparencyJobCost)]
        public double TotalTransparencyJobCost
        {
            get
            {
                return this.m_totalTransparencyJobCost;
            }

            set
            {
                this.m_totalTransparencyJobCost = value;

            }// [TotalTransparencyJobCost()

        } // TotalTransparencyJobCost

        /// <summary>
        /// No setter checks these counts against TotalJobs, so the paper and transparency counts
        /// need not add up to it.
        /// </summary>
        [XmlElement(ElementName=XML_SERIALIZE_NAME_TotalPaperJobs)]
        public long TotalPaperJobs
        {
            get
            {
                return this.m_totalPaperJobs;
            }

            set
            {
                this.m_totalPaperJobs = value;

            }// [TotalPaperJobs()

        } // TotalPaperJobs

        [XmlElement(ElementName=XML_SERIALIZE_NAME_TotalTransparencyJobs)]
        public long TotalTransparencyJobs
        {
            get
            {
                return this.m_totalTransparencyJobs;
            }

            set
            {
                this.m_totalTransparencyJobs = value;

            }// [TotalTransparencyJobs()

        } // TotalTransparencyJobs

	}
}
