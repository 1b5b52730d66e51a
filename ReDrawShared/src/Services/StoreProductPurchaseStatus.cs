namespace ReDraw.Shared.Services
{
    /// <summary>
    /// The view model reads the four states; the purchase service sets Success and Failure.
    /// </summary>
    public enum StoreProductPurchaseStatus
    {
        Succeeded,
        AlreadyPurchased,
        NotFulfilled,
        NotPurchased,
        Success = Succeeded,
        Failure = NotFulfilled
    }
}
