/*
 * Plain data classes that Newtonsoft.Json fills from JSON objects describing a product, an order
 * with its billing details, and an order line item. Each property is bound to the JSON key named
 * in its JsonProperty attribute rather than to its C# name, so those key strings are the only
 * contract with the JSON being read. The classes hold no logic or shared state, and the public
 * parameterless constructors let the serializer create each instance before it sets properties.
 */
using MLOG;
using Newtonsoft.Json;

namespace LicenceApiClient
{
    public class EntityProduct
    {
        public EntityProduct() { }

        /// <summary>
        /// An int property left unset by the JSON keeps its default of 0, so a missing id cannot be
        /// told apart from an id of 0.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Slug and SKU are declared nullable because the JSON may omit them; other string
        /// properties are also left null when their key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "product_slug")]
        public string? ProductSlug { get; set; }


        [JsonProperty(PropertyName = "sku")]
        public string? ProductSKU{ get; set; }

    }

    public class EntityOrder
    {
        public EntityOrder() { }

        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// ParentId is 0 when the JSON carries no parent_id.
        /// </summary>
        [JsonProperty(PropertyName = "parent_id")]
        public int ParentId { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "order_key")]
        public string OrderKey { get; set; }

        [JsonProperty(PropertyName = "billing.first_name")]
        public string BillingFirstName { get; set; }

        [JsonProperty(PropertyName = "billing.last_name")]
        public string BillingLastName { get; set; }

        [JsonProperty(PropertyName = "billing.company")]
        public string BillingCompany { get; set; }

        [JsonProperty(PropertyName = "billingv.address_1")]
        public string BillingAddress1 { get; set; }

        [JsonProperty(PropertyName = "billing.address_2")]
        public string BillingAddress2 { get; set; }

        [JsonProperty(PropertyName = "billing.city")]
        public string BillingCity { get; set; }
        [JsonProperty(PropertyName = "billing.state")]
        public string BillingState { get; set; }

        [JsonProperty(PropertyName = "billing.postcode")]
        public string BillingPostcode { get; set; }

        [JsonProperty(PropertyName = "billing.country")]
        public string BillingCountry { get; set; }

        [JsonProperty(PropertyName = "billing.email")]
        public string BilingEmail { get; set; }

        [JsonProperty(PropertyName = "billing.phone")]
        public string BillingPhone { get; set; }

        

    }

    public class EntityLineItem
    {
        public EntityLineItem() { }
        [JsonProperty(PropertyName = "parent_name")]
        public string ParentName { get; set; }

        /// <summary>
        /// ProductId and VariationId stay 0 when their keys are absent.
        /// </summary>
        [JsonProperty(PropertyName = "product_id")]
        public int ProductId { get; set; }

        [JsonProperty(PropertyName = "variation_id")]
        public int VariationId { get; set; }

        /// <summary>
        /// Same "sku" key as EntityProduct.ProductSKU, so both classes read the same field name.
        /// </summary>
        [JsonProperty(PropertyName = "sku")]
        public string Sku { get; set; }
    }
}
