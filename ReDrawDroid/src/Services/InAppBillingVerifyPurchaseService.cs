/*
 * Checks a store purchase signature for the billing plugin. A key is rebuilt from three constant
 * parts, each run through the plugin's TransformString with its own index, and the plugin's
 * security helper then verifies the signed data against it.
 */
using System.Threading.Tasks;

using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using static Plugin.InAppBilling.InAppBillingImplementation;

namespace ReDraw.Droid.Services
{
    public class InAppBillingVerifyPurchaseService : IInAppBillingVerifyPurchase
    {
        private const string key1 = "LHHCHk@OCfjpijhF8v1C@PDG@@NB@P9@LHHCBfJB@PD@jMIEGH[TwtYk17{*68cLQlq5DNN9EYiQRHr7oFKh4oG086G@r@yIjNsDOfEISu5y[lo97V1nEGOp1Q33nulY@";
        private const string key2 = "W5QesuvW4XHGdgEZ06pQgEv:m7;nWIOcKCN6fe4NiLkuWoME7I2EeZfLDfQwTh6hK{DtFDw{rzp)TaISK6RRg{VFIrkUP0n:vLCIMPdu2;Xap4-TizFr`V43lclgDRE2C";
        private const string key3 = "DYSkDlq6M[:z7Tm6j4L1tpeWI1LjWgAr4yA(h(ZPJeOnGJFvVOz6pKLHJRwTjZ;ZaaI{HgB(dSTl[pd,H[I0Gz:YDn6In3:EWvmuwjSyi:Juu,WKSJsbUJO2o,vWKNAtJGBRBA";


        public Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null)
        {
            // Each part must keep its own index, and the parts must be joined in order p1 + p2 +
            // p3; any change gives a different key and verification fails.
            var p1 = InAppBillingSecurity.TransformString(key1, 1);
            var p2 = InAppBillingSecurity.TransformString(key2, 2);
            var p3 = InAppBillingSecurity.TransformString(key3, 3);

            // The check runs synchronously, and Task.FromResult only wraps the boolean for the
            // asynchronous interface.
            return Task.FromResult(InAppBillingSecurity.VerifyPurchase(p1 + p2 + p3, signedData, signature));
        }
    }
}
