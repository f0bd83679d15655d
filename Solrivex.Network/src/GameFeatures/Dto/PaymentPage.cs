/*
 * Page data pairing a list of PaymentPageImage entries with a list of PaymentOption entries, plus
 * a nullable id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GameFeatures.Dto
{
public class PaymentPage
{
    [JsonProperty("imageList")]
    public List<PaymentPageImage> ImageList;


    [JsonProperty("id")]
    public int? Id;


    [JsonProperty("paymentOptions")]
    public List<PaymentOption> PaymentOptions;

}
}
