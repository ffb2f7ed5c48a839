/*
 * Coupon rows and bonus rows; only Point is numeric, the rest are strings.
 */
namespace EvdaLia.Model.Coupon
{
    public class CouponEntity
    {
        public string TicketNo { get; set; }
        public string TicketName { get; set; }
        public string Type { get; set; }
    }

    public class BonusEntity
    {
        public string BonusName { get; set; }
        public int Point { get; set; }
    }
}
