// Replacement for the .NET RIA Services handler behind DataService.axd/<Namespace-Type>/<operation>:
// a GET of a query answers its rows as a JSON array; a POST of an operation carries [entity] or [entity, original].
using System.Collections;
using System.Runtime.Serialization.Json;
using System.Web.Compilation;
using System.Web.DomainServices;

namespace System.Web.Ria
{
    public sealed class DataServiceFactory : IHttpHandler
    {
        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var path = context.Request.PathInfo.Trim('/').Split('/');
            try
            {
                var type = BuildManager.GetType(path[0].Replace('-', '.'), true);
                if (!type.IsDefined(typeof(EnableClientAccessAttribute), false))
                {
                    throw new InvalidOperationException(type + " is not enabled for client access.");
                }
                var service = (DomainService)Activator.CreateInstance(type);
                var operation = type.GetMethod(path[1]);
                if (context.Request.HttpMethod == "GET")
                {
                    var rows = new ArrayList();
                    // Query methods are invoked with no arguments here, so one that takes
                    // parameters fails with a 500 instead of receiving them from the request.
                    foreach (var row in (IEnumerable)operation.Invoke(service, null))
                    {
                        rows.Add(row);
                    }
                    var entityType = operation.ReturnType.GetGenericArguments()[0];
                    context.Response.ContentType = "application/json";
                    new DataContractJsonSerializer(entityType.MakeArrayType()).WriteObject(context.Response.OutputStream, rows.ToArray(entityType));
                }
                else
                {
                    var entityType = operation.GetParameters()[0].ParameterType;
                    var entities = (object[])new DataContractJsonSerializer(entityType.MakeArrayType()).ReadObject(context.Request.InputStream);
                    // Only one entity and its original go through per request, where RIA Services
                    // submits a whole change set.
                    service.Submit(operation, entities[0], entities.Length > 1 ? entities[1] : null);
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                context.Response.Write(e.GetBaseException().Message);
            }
        }
    }
}
