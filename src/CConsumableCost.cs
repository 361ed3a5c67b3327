/*
 * Holds consumable price records and a typed list of them. CConsumableCost is a plain property
 * bag, and its XmlElement names fix how each field is written by XmlSerializer.
 * CConsumableCostCollection keeps these records in CollectionBase's list, checks each added or
 * assigned item in OnValidate, and can find a record by its consumable name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
    /// <summary>
    /// Summary description for CConsumableCostCollection.
    /// </summary>
    public class CConsumableCostCollection: System.Collections.CollectionBase
    {
        public CConsumableCostCollection()
        {
        }

        /// <summary>
        /// Reads cast the untyped slot back to CConsumableCost. Writes go through List, so
        /// CollectionBase runs OnValidate before the slot is replaced.
        /// </summary>
        public CConsumableCost this[int index] 
        { 
            get 
            {
                return (CConsumableCost)List[index];
            }
            set 
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Returns the zero-based position the record was stored at. OnValidate rejects null or a
        /// wrong type before anything is added.
        /// </summary>
        public int Add(CConsumableCost aConsumableCost) 
        {
            return List.Add(aConsumableCost);
        }
  
        /// <summary>
        /// A linear scan that returns the first record whose ConsumableName equals the argument
        /// under ordinal, case-sensitive string comparison. It returns -1 if no record matches or
        /// the list is empty. Duplicate names are allowed, so later records with the same name are
        /// never found here; for example, names A, B, A searched for A give 0.
        /// </summary>
        public int IndexOf(string consumableName) 
        {
			CConsumableCost item;
            for (int i = 0; i < List.Count; i++)
            {
				item = (CConsumableCost) List[i];
				if (item.ConsumableName == consumableName)
				{
					return i;
				}
            }	
			return -1;
        }

        public void Insert(int index, CConsumableCost aConsumableCost) 
        {
            List.Insert(index, aConsumableCost);
        }
  
        /// <summary>
        /// RemoveAt throws ArgumentOutOfRangeException for an index outside 0..Count-1.
        /// </summary>
        public void Remove(int index) 
        {
            List.RemoveAt(index);
        }
  
        public bool Contains(CConsumableCost aConsumableCost) 
        {
            return List.Contains(aConsumableCost);
        }
        /// <summary>
        /// CollectionBase calls this on add, insert and indexer assignment. The type check is
        /// exact, so an instance of a subclass of CConsumableCost is rejected with
        /// ArgumentException, just like an unrelated type.
        /// </summary>
        protected override void OnValidate(Object aConsumableCost) 
        {
            if (aConsumableCost == null)
            {
                throw new ArgumentNullException();
            }

            if (aConsumableCost.GetType() != Type.GetType("Obrefen.UAT.BusinessObjects.CConsumableCost"))
            {
                throw new ArgumentException();
            }
        }
    }
    /// <summary>
    /// Summary description for CConsumableCost.
    /// </summary>
    public class CConsumableCost
    {
        /// <summary>
        /// These are the element names XmlSerializer uses. Changing a value changes the XML written
        /// and stops XML written under the old name from being read back. The CustomType constant
        /// still maps to an element named CustomBaseType.
        /// </summary>
        private const string XML_SERIALIZE_NAME_PrinterModel = "PrinterModel";
        private const string XML_SERIALIZE_NAME_ConsumableName = "ConsumableName";
        private const string XML_SERIALIZE_NAME_ConsumableMedia = "ConsumableMedia";
        private const string XML_SERIALIZE_NAME_EffectiveDate = "EffectiveDate";
        private const string XML_SERIALIZE_NAME_Cost = "Cost";
        private const string XML_SERIALIZE_NAME_Quantity = "Quantity";
        private const string XML_SERIALIZE_NAME_NewCost = "NewCost";
        private const string XML_SERIALIZE_NAME_SuppliesType = "SuppliesType";
        private const string XML_SERIALIZE_NAME_CustomType = "CustomBaseType";

        /// <summary>
        /// The defaults describe a record with nothing set: empty strings, false, zero costs and
        /// quantity, and DateTime.MinValue as the effective date.
        /// </summary>
        private string  m_printerModel = "";
        private string  m_consumableName = "";
        private bool    m_consumableMedia = false;
        private DateTime m_effectiveDate = DateTime.MinValue;
        private double m_cost = 0.0d;
        private double m_newCost = 0.0d;
        private uint    m_quantity = 0;
        private string m_SuppliesType = "";
        private string m_CustomBaseType = "";

        public CConsumableCost()
        {
        }

        [XmlElement(ElementName=XML_SERIALIZE_NAME_PrinterModel)]
        public string PrinterModel
        {
            get
            {
                return this.m_printerModel;
            }

            set
            {
                this.m_printerModel = value;
            }

        } // PrinterModel

        [XmlElement(ElementName=XML_SERIALIZE_NAME_ConsumableName)]
        public string ConsumableName
        {
            get
            {
                return this.m_consumableName;
            }

            set
            {
                this.m_consumableName = value;
            }

        } // ConsumableName

        [XmlElement(ElementName=XML_SERIALIZE_NAME_ConsumableMedia)]
        public bool ConsumableMedia
        {
            get
            {
                return this.m_consumableMedia;
            }

            set
            {
                this.m_consumableMedia = value;
            }

        } // ConsumableMedia

        [XmlElement(ElementName=XML_SERIALIZE_NAME_EffectiveDate)]
        public DateTime EffectiveDate
        {
            get
            {
                return this.m_effectiveDate;
            }

            set
            {
                this.m_effectiveDate = value;
            }

        } // EffectiveDate

        [XmlElement(ElementName=XML_SERIALIZE_NAME_Cost)]
        public double Cost
        {
            get
            {
                return this.m_cost;
            }

            set
            {
                this.m_cost = value;
            }

        } // Cost

        [XmlElement(ElementName=XML_SERIALIZE_NAME_NewCost)]
        public double NewCost
        {
            get
            {
                return this.m_newCost;
            }

            set
            {
                this.m_newCost = value;
            }

        } // NewCost

        /// <summary>
        /// Quantity is unsigned, so a negative Quantity in incoming XML fails deserialization
        /// rather than being stored.
        /// </summary>
        [XmlElement(ElementName=XML_SERIALIZE_NAME_Quantity)]
        public uint Quantity
        {
            get
            {
                return this.m_quantity;
            }

            set
            {
                this.m_quantity = value;
            }

        } // Quantity

        [XmlElement(ElementName=XML_SERIALIZE_NAME_SuppliesType)]
        public string SuppliesType
        {
            get
            {
                return m_SuppliesType;
            }
            set
            {
                m_SuppliesType = value;
            }
        }

        [XmlElement(ElementName=XML_SERIALIZE_NAME_CustomType)]
        public string CustomBaseType
        {
            get
            {
                return m_CustomBaseType;
            }

            set
            {
                m_CustomBaseType = value;
            }

        } // CustomBaseType

        
    }
}
