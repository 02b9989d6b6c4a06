/*
 * Turns an exception into the most useful text for a user. For a DrameVoClientWebRequestException
 * with a body, it tries in order: the Detail of an RFC 7807 problem-details body, then the
 * per-field validation errors of a 400 body, then the raw body. Any other exception, or a web
 * exception with no body, yields Message. The nested classes hold and format the parsed validation
 * errors.
 */
using System.Net;
using System.Text.Json;
using DrameVo.Api.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Refit;

namespace DrameVo.Api.Extensions;

public static class ExceptionExtensions
{
    public static string GetErrorMessage(this Exception exception)
    {
        // Only this exception type carries a response body worth parsing; every other type goes
        // straight to Message at the end.
        if (exception is DrameVoClientWebRequestException ex)
        {
            if (ex.Response == null)
            {
                return exception.Message;
            }

            // Try to parse as RFC 7807 ProblemDetails format first
            try
            {
                // A body that is not problem details either throws, which the bare catch swallows,
                // or gives an empty Detail; both fall through.
                var problemDetails = JsonConvert.DeserializeObject<ProblemDetails>(ex.Response);
                if (problemDetails != null && !string.IsNullOrEmpty(problemDetails.Detail))
                {
                    return problemDetails.Detail;
                }
            }
            catch
            {
                // Not a valid ProblemDetails response, fall through to other formats
            }

            // The field-error format is tried only on a 400, because only that status is expected
            // to carry an "errors" object.
            if (ex.HttpStatusCode == HttpStatusCode.BadRequest)
            {
                try
                {
                    var badRequestResponse = BadRequestResponse.FromJson(ex.Response);
                    // A 400 body with no "errors" object, or an empty one, has no entries and
                    // falls through to the raw body.
                    if (badRequestResponse.Errors.Any())
                    {
                        return badRequestResponse.ToString();
                    }
                }
                catch (JsonReaderException)
                {
                    // Not a JSON object, fall back to the raw response
                }
            }

            // An empty-string body gives no information, so the exception message is used instead.
            return !string.IsNullOrEmpty(ex.Response)
                ? ex.Response
                : exception.Message;
        }

        return exception.Message;
    }

    public class BadRequestResponse
    {
        public override string ToString()
        {
            // One line per field, joined with CRLF; for example
            // {"errors":{"Name":["Required"],"Age":["Too low","Not a number"]}} becomes "Name:
            // Required" and "Age: Too low, Not a number".
            return string.Join("\r\n", Errors.Select(x => x.ToString()));
        }

        public static BadRequestResponse FromJson(string json)
        {
            var badRequestResponse = new BadRequestResponse();

            // Only a JSON object under "errors" is read; a missing key or any other shape gives an
            // empty result.
            if (JObject.Parse(json)["errors"] is JObject jsonObject)
            {
                foreach (var item in jsonObject.Properties())
                {
                    var fieldErrors = new FieldErrors
                    {
                        Name = item.Name
                    };

                    // A field whose value is not an array is still added, with no messages, so it
                    // prints as "Name: ".
                    if (item.Value is JArray errors)
                    {
                        foreach (var error in errors)
                        {
                            fieldErrors.Errors.Add(error.ToString());
                        }
                    }

                    badRequestResponse.Errors.Add(fieldErrors);
                }
            }

            return badRequestResponse;
        }

        public List<FieldErrors> Errors { get; set; } = new();
    }

    public class FieldErrors
    {
        public string Name { get; set; } = string.Empty;

        public List<string> Errors { get; set; } = new();

        public override string ToString()
        {
            return $"{Name}: {string.Join(", ", Errors)}";
        }
    }
}
