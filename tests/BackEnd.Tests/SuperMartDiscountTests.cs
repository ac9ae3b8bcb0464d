using System;
using System.Collections.Generic;
using System.Linq;
using CloneHelper;
using WelviNix;
using Xunit;
using EH = ExpressionHelper.ExpressionHelper;

namespace BackEnd.Tests
{
    // The discount and promotion screens (SuperMartDiscount) are WPF user controls that Mono cannot load, and
    // their overlap and date checks run as queries on SQL Server. What runs here is what those
    // screens rest on: the change names their recompute handlers watch and the form/list copies.
    public class SuperMartDiscountTests
    {
        // DiscountOnItem recomputes the amount when the percent or the price changes and shows the
        // total when the amount changes, comparing the raised name with GetPropertyName.
        [Fact]
        public void DiscountEditsRaiseTheNamesTheAmountRecomputeWatches()
        {
            var discount = new DisCountOnItem();
            var raised = new List<string>();
            discount.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            discount.DiscountPerent = 15;
            discount.Price = 50000m;
            discount.DiscountMoney = 7500m;

            Assert.Equal(new[]
            {
                EH.GetPropertyName<DisCountOnItem, int>(d => d.DiscountPerent),
                EH.GetPropertyName<DisCountOnItem, decimal>(d => d.Price),
                EH.GetPropertyName<DisCountOnItem, decimal>(d => d.DiscountMoney)
            }, raised);
        }

        // PromotionOnItem copies the listed promotion into its form, and after a save copies the
        // form back; the listed promotion keeps its free-item lines, which carry its id.
        [Fact]
        public void PromotionEditCopiesTheFormBackAndKeepsTheFreeItems()
        {
            var listed = new Promotion { PromotionId = 7, FromTime = new DateTime(2030, 1, 1), ToTime = new DateTime(2030, 1, 31), QuantityMin = 2, Note = "" };
            listed.PromotionDetails.Add(new PromotionDetail { PromotionDetailId = 1, ItemCode = "A", PromotionQuantity = 1 });
            listed.PromotionDetails.Add(new PromotionDetail { PromotionDetailId = 2, ItemCode = "B", PromotionQuantity = 1, InValid = true });

            var form = new Promotion();
            listed.CopyDBMLEntityFields(form);
            Assert.Equal(new DateTime(2030, 1, 31), form.ToTime);
            form.ToTime = new DateTime(2030, 2, 28);
            form.QuantityMin = 3;
            form.Note = "Tết";
            form.CopyDBMLEntityFields(listed);

            Assert.Equal(new DateTime(2030, 2, 28), listed.ToTime);
            Assert.Equal(3d, listed.QuantityMin);
            Assert.Equal("Tết", listed.Note);
            Assert.Empty(form.PromotionDetails);
            Assert.Equal(new long[] { 7, 7 }, listed.PromotionDetails.Select(d => d.PromotionId));
            Assert.Equal(new[] { "A" }, listed.PromotionDetails.Where(d => !d.InValid).Select(d => d.ItemCode));
        }
    }
}
