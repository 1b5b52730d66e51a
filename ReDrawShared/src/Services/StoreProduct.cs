/*
 * A store product's id and its price, already formatted for display.
 */
namespace ReDraw.Shared.Services
{
    public class StoreProduct
    {
        public string Id { get; set; }
        public string FormattedPrice { get; set; }
    }
}
