/*
 * Exercises the typed collection classes. Each one must refuse null and foreign item types on Add
 * and on the indexer set. Consumable costs are found by exact, case-sensitive name. Remove by an
 * out-of-range index is ignored for consumable capacities but throws for the other collections
 * tested.
 */
using System;
using System.Collections;
using Xunit;

namespace Obrefen.UAT.BusinessObjects.Tests
{
	public class CollectionTests
	{
		/// <summary>
		/// Runs on an empty list, so after the two refused Adds the valid item sits at index 0. The
		/// refused indexer set can then be checked against it, and Assert.Same shows the failed set
		/// left the item in place.
		/// </summary>
		private static void AssertRefusesNullAndOtherTypes(IList list, object valid)
		{
			Assert.Throws<ArgumentNullException>(() => list.Add(null));
			Assert.Throws<ArgumentException>(() => list.Add("not an item"));
			list.Add(valid);
			Assert.Throws<ArgumentException>(() => list[0] = new object());
			Assert.Same(valid, list[0]);
		}

		[Fact]
		public void TypedCollections_RefuseNullAndOtherTypes()
		{
			AssertRefusesNullAndOtherTypes(new CReportPrinterDataCollection(), new CReportPrinterData());
			AssertRefusesNullAndOtherTypes(new CReportGroupDataCollection(), new CReportGroupData());
			AssertRefusesNullAndOtherTypes(new CReportDataCollection(), new CReportData());
			AssertRefusesNullAndOtherTypes(new CUILayoutCollection(), new CUILayout());
			AssertRefusesNullAndOtherTypes(new CUsageRecordCollection(), new CUsageRecord());
			AssertRefusesNullAndOtherTypes(new CNonSuppliesCostCollection(), new CNonSuppliesCost());
			AssertRefusesNullAndOtherTypes(new CConsumableCostCollection(), new CConsumableCost());
			AssertRefusesNullAndOtherTypes(new CPrinterCollection(), new CPrinter());
			AssertRefusesNullAndOtherTypes(new CPrinterGroupCollection(), new CPrinterGroup());
			AssertRefusesNullAndOtherTypes(new CUserCollection(), new CUser());
			AssertRefusesNullAndOtherTypes(new CUserGroupCollection(), new CUserGroup());
		}

		[Fact]
		public void ConsumableCosts_AreFoundByConsumableName()
		{
			CConsumableCostCollection costs = new CConsumableCostCollection();
			// Two items share the name Black, so IndexOf returning 1 shows the first match wins,
			// and the lowercase lookup returning -1 shows the match is case-sensitive.
			foreach(string name in new string[] { "Cyan", "Black", "Black" })
			{
				CConsumableCost cost = new CConsumableCost();
				cost.ConsumableName = name;
				costs.Add(cost);
			}

			Assert.Equal(1, costs.IndexOf("Black"));
			Assert.Equal(-1, costs.IndexOf("black"));
		}

		[Fact]
		public void ConsumableCapacities_IgnoreAnOutOfRangeRemove()
		{
			CConsumableCapacityCollection capacities = new CConsumableCapacityCollection();
			CConsumableCapacity capacity = new CConsumableCapacity();
			capacities.Add(capacity);
			capacities.Add(new CConsumableCapacity());

			// With two items, indexes 2 and -1 are both out of range and must leave Count at 2;
			// removing index 1 then drops the second item and keeps the first.
			capacities.Remove(2);
			capacities.Remove(-1);
			Assert.Equal(2, capacities.Count);
			capacities.Remove(1);
			Assert.True(capacities.Contains(capacity));
			Assert.Single(capacities);
		}

		[Fact]
		public void OtherCollections_ThrowOnAnOutOfRangeRemove()
		{
			CPrinterCollection printers = new CPrinterCollection();
			printers.Add(new CPrinter());

			Assert.Throws<ArgumentOutOfRangeException>(() => printers.Remove(1));
			Assert.Throws<ArgumentOutOfRangeException>(() => new CReportPrinterDataCollection().Remove(0));
			Assert.Throws<ArgumentOutOfRangeException>(() => new CUserCollection().Remove(-1));
		}
	}
}
