/* Options:
Date: 2020-11-14 09:59:00
Version: 5.833
Tip: To override a DTO option, remove "//" prefix before updating
BaseUrl: http://localhost:5001

//GlobalNamespace: 
//MakePropertiesOptional: False
//AddServiceStackTypes: True
//AddResponseStatus: False
//AddImplicitVersion: 
//AddDescriptionAsComments: True
//IncludeTypes: 
//ExcludeTypes: 
//DefaultImports: 
*/

using System;
using System.Collections;
using System.Collections.Generic;
using ServiceStack;

namespace Dranetia.System3.API.ServiceModel
{
    [Route("/customers/favourites", "POST")]
    public partial class AddCustomerFavouriteRequest : IReturn<AddCustomerFavouriteResponse>
    {
        /// <summary>
        /// The route has no {CustomerId} placeholder, so the id travels in the POST body.
        /// </summary>
        public virtual int CustomerId { get; set; }
    }

    public partial class AddCustomerFavouriteResponse
    {
        /// <summary>
        /// Follows ServiceStack's convention of carrying an error code and message when the call
        /// fails.
        /// </summary>
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/customers/favourites/{CustomerId}", "DELETE")]
    public partial class DeleteCustomerFavouriteRequest : IReturn<DeleteCustomerFavouriteResponse>
    {
        /// <summary>
        /// Fills the {CustomerId} placeholder, so id 7 gives DELETE /customers/favourites/7.
        /// </summary>
        [ApiMember(IsRequired=true)]
        public virtual int CustomerId { get; set; }
    }

    public partial class DeleteCustomerFavouriteResponse
    {
        [ApiMember(IsRequired=true, ParameterType="path")]
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/customers/favourites", "GET")]
    public partial class GetCustomerFavouritesRequest : IReturn<GetCustomerFavouritesResponse>
    {
    }

    public partial class GetCustomerFavouritesResponse
    {
        /// <summary>
        /// The request has no parameters, so the server alone decides which customers are listed.
        /// </summary>
        public virtual IList<Types.Customer> Customers { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/customers/{Id}", "GET")]
    public partial class GetCustomerRequest : IReturn<GetCustomerResponse>
    {
        /// <summary>
        /// Fills the {Id} placeholder, so Id 42 gives GET /customers/42.
        /// </summary>
        [ApiMember(IsRequired=true, ParameterType="path")]
        public virtual int Id { get; set; }
    }

    public partial class GetCustomerResponse
    {
        /// <summary>
        /// Shared Types.Customer DTO; Program maps it to the Mobile Customer model.
        /// </summary>
        public virtual Types.Customer Customer { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/customers", "GET")]
    public partial class SearchCustomersRequest : IReturn<SearchCustomersResponse>
    {
        /// <summary>
        /// Sent as a query string, so Filter "smith" gives GET /customers?Filter=smith.
        /// </summary>
        [ApiMember(IsRequired=true, ParameterType="query")]
        public virtual string Filter { get; set; }
    }

    public partial class SearchCustomersResponse
    {
        public virtual IList<Types.Customer> Customers { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}

namespace Dranetia.System3.API.ServiceModel.Types
{
    public partial class Address
    {
        public virtual int Id { get; set; }
        public virtual string Street { get; set; }
        public virtual string ZipCode { get; set; }
        public virtual string City { get; set; }
        public virtual string Country { get; set; }
    }

    public partial class Communication
    {
        public virtual int Id { get; set; }
        public virtual string CommunicationCategory { get; set; }
        public virtual int CommunicationCategoryTyp { get; set; }
        public virtual string Entry { get; set; }
    }

    public partial class Customer
    {
        public virtual int Id { get; set; }
        public virtual int PersonId { get; set; }
        public virtual string Company { get; set; }
        public virtual string Firstname { get; set; }
        public virtual string Lastname { get; set; }
        /// <summary>
        /// A single nested address; the Mobile Address model receives it through its own map.
        /// </summary>
        public virtual Address MainAddress { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so callers can enumerate it but not index it or add to it without
        /// copying to a list.
        /// </summary>
        public virtual IEnumerable<Communication> Communications { get; set; }
        /// <summary>
        /// Per-customer flag; no request shown sets it directly, since the favourite routes take
        /// only a CustomerId.
        /// </summary>
        public virtual bool IsFavourite { get; set; }
    }
}
