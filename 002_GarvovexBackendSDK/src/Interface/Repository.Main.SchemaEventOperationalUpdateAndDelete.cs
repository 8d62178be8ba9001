using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    /// <summary>
    /// This is the main interface implementation
    /// </summary>
    public abstract partial class Repository
    {
        public partial class Main
        {
            /// <summary>
            /// Represents a schemaEventOperational backend interface
            /// </summary>
            public partial class SchemaEventOperationalInterface
            {
                /// <summary>
                /// Preview if the current user has the right to create a schemaEventOperational of a certain type with certain properties
                /// </summary>
                /// <param name="item">A existing schemaEventOperational containing the property and type indexes for the preview</param>
                /// <returns>true if the user will have the right to create this schemaEventOperational</returns>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/schemaeventoperational/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(SchemaEventOperational item)
                {
                    // The preview posts the item but never creates it, so no clean-up delete is
                    // registered here, unlike Add on the selection interface.
                    return _repositoryMain.RESTClient.Post<SchemaEventOperational, bool>("/schemaeventoperational/previewcreateprivilege", item);
                }

                /// <summary>
                /// Updates a schemaEventOperational
                /// </summary>
                /// <param name="item">The schemaEventOperational to update containing updated properties and property values</param>
                /// <param name="id">The id of the schemaEventOperational to update</param>
                /// <param name="appendPrivileges">True if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <returns>The updated schemaEventOperational or null</returns>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/schemaeventoperational/{id}?privileges={appendPrivileges}")]
                public SchemaEventOperational Update(Guid id, SchemaEventOperational item, bool? appendPrivileges = null)
                {
                    // Only options the caller sets go into the query string; an empty dictionary
                    // sends the plain path.
                    var parameters = new Dictionary<string, string>();
                    // bool.ToString() gives "True" or "False", so it is lowered to "true" or
                    // "false" for the query string; null leaves the server default in place.
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The Guid is appended in its default "D" format, for example
                    // "/schemaeventoperational/0f8fad5b-d9cb-469f-a165-70867728950e".
                    return _repositoryMain.RESTClient.Put<SchemaEventOperational>("/schemaeventoperational/" + id, item, parameters);
                }

                /// <summary>
                /// Delete a schemaEventOperational by its id
                /// </summary>
                /// <param name="id">the id of the schemaEventOperational you want to delete</param>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/schemaeventoperational/{id}")]
                public void Delete(Guid id)
                {
                    // Deleting only sends the request; nothing is removed from the clean-up list
                    // held by the main repository.
                    _repositoryMain.RESTClient.Delete("/schemaeventoperational/" + id);
                }
            }
        }
    }
}
