/*
 * Wraps an OData client and an HttpClient to give typed create, read, count, update and delete
 * calls against an API's entity sets, plus an admin broadcast POST. The constructor normalises the
 * options' URL and validates the options. It then builds one HttpClient whose default
 * Authorization header comes from the chosen auth mechanism, and hands that HttpClient to the
 * OData client. Each entity method derives the entity set name from the type name and may add an
 * all-tenants header. OData client exceptions become the client's own exception types, with a
 * message taken from the JSON error body when one is present. Dispose tears down the SignalR hub
 * connection, the HttpClient and the OData client, once.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text;
using System.Text.Json;
using DrameVo.Api.Exceptions;
using DrameVo.Api.Extensions;
using DrameVo.Api.Models;
using DrameVo.Api.Shared;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using PanoramicData.OData.Client;
using PanoramicData.OData.Client.Exceptions;
using AuthMechanism = DrameVo.Api.Shared.AuthMechanism;
using Person = DrameVo.Data.Person;

namespace DrameVo.Api;

public partial class DrameVoClient : IDisposable
{
	private readonly ILogger _logger;
	private readonly ODataClient _client;
	private readonly DrameVoClientOptions _drameVoClientOptions;
	private readonly ConcurrentDictionary<string, List<NotificationActionAsync>> _subscriptionActions = new();
	/// <summary>
	/// Single-slot semaphore (initial and maximum count 1), so at most one caller holds it at a
	/// time.
	/// </summary>
	private readonly SemaphoreSlim _signalRInitSemaphore = new(1, 1);
	private readonly Lock _subscribeLock = new();
	/// <summary>
	/// Nullable because the hub connection may never be created; Dispose disposes it if present and
	/// then clears it.
	/// </summary>
	private HubConnection? _signalRHubConnection;
	public virtual string ApiAddress => _drameVoClientOptions.Url;
	private readonly HttpClient _httpClient;
	private bool _disposing;
	private bool _disposed;
	public const int MaxElasticSearchLogsTake = 10000;
	private const int AuthenticationMaxAttempts = 3;
	private string? _accessToken;

	public DrameVoClient(DrameVoClientOptions drameVoClientOptions, ILogger? logger = null)
	{
		ArgumentNullException.ThrowIfNull(drameVoClientOptions);

		_logger = logger ?? NullLogger.Instance;
		_drameVoClientOptions = drameVoClientOptions;
		// Trailing slashes are trimmed so the later "{Url}/odata" concatenations never produce a
		// double slash. A null URL falls back to a fixed default address before validation runs.
		_drameVoClientOptions.Url = _drameVoClientOptions.Url?.TrimEnd('/') ?? "https://api.service.example";

		// Validation runs after normalisation, so it sees the trimmed or defaulted URL.
		Configuration.Validate(_drameVoClientOptions);

		// Passing false as disposeHandler means disposing this HttpClient leaves the
		// MessageHandler, and the shared handler it wraps, undisposed. The base address must end
		// in "/odata/" so relative request paths resolve beneath it rather than replacing the last
		// segment. The default Authorization header is computed once, here.
		_httpClient = new(new MessageHandler(_sharedHttpMessageHandler, _drameVoClientOptions, _logger), false)
		{
				BaseAddress = new($"{_drameVoClientOptions.Url}/odata/", UriKind.Absolute),
				Timeout = TimeSpan.FromMinutes(5),
				DefaultRequestHeaders = { Authorization = GetAuthenticationHeaderValue(_drameVoClientOptions) }
		};

		if(_drameVoClientOptions.CustomHeaders is not null)
		{
			// DefaultRequestHeaders.Add validates each name and value, so a malformed custom
			// header throws in the constructor rather than on a later request.
			foreach (var kvp in _drameVoClientOptions.CustomHeaders) _httpClient.DefaultRequestHeaders.Add(kvp.Key, kvp.Value);
		}

		// The OData client reuses the same HttpClient, so custom headers and the handler chain
		// apply to its requests too. Retry count and delay come straight from the options.
		_client = new(new()
		{
				BaseUrl = $"{_drameVoClientOptions.Url}/odata",
				HttpClient = _httpClient,
				Timeout = TimeSpan.FromMinutes(5),
				RetryCount = _drameVoClientOptions.RetryCount,
				RetryDelay = _drameVoClientOptions.RetryDelayMs,
				ConfigureRequest = request =>
				{
					// Rebuilds the Authorization header from the options object, which is held by
					// reference. A later change to the options, such as a new AccessToken under
					// Jwt, reaches requests configured here even though the default header set
					// above stays fixed.
					request.Headers.Authorization = GetAuthenticationHeaderValue(_drameVoClientOptions);
				},
				Logger = _logger
		});
	}

	/// <summary>
	/// Maps the auth mechanism to a header value. For example, V2UserPass with username "a" and
	/// password "b" encodes the UTF-8 bytes of "a:b" as "YTpi", giving "Bearer v2 userpass:YTpi".
	/// Anonymous sends the scheme with no parameter, and any other enum value throws
	/// ArgumentException.
	/// </summary>
	public static AuthenticationHeaderValue? GetAuthenticationHeaderValue(DrameVoClientOptions drameVoClientOptions) => drameVoClientOptions.AuthMechanism switch
	{
			AuthMechanism.V1Token => new("Bearer", $"v1 {drameVoClientOptions.ApiTokenName}/{drameVoClientOptions.ApiTokenKey}"),
			AuthMechanism.V2Token => new("Bearer", $"v2 token:{drameVoClientOptions.ApiTokenName}/{drameVoClientOptions.ApiTokenKey}"),
			AuthMechanism.V2UserPass => new("Bearer", $"v2 userpass:{Convert.ToBase64String(Encoding.UTF8.GetBytes($"{drameVoClientOptions.Username}:{drameVoClientOptions.Password}"))}"),
			AuthMechanism.Jwt => new("Bearer", drameVoClientOptions.AccessToken),
			AuthMechanism.Anonymous => new ("Anonymous"),
			_ => throw new ArgumentException($"Unsupported {nameof(drameVoClientOptions.AuthMechanism)} {drameVoClientOptions.AuthMechanism}", nameof(drameVoClientOptions))
	};

	public static string? AssemblyInformationalVersion
	{
		get
		{
			// Returns null when the assembly carries no informational version attribute.
			return typeof(DrameVoClient).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
		}
	}

	public static string? AssemblyFileVersion
	{
		get
		{
			return typeof(DrameVoClient).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
		}
	}

	public virtual async Task CheckCredentialsAsync(CancellationToken cancellationToken)
	{
		// Succeeds only if listing tenants succeeds. The results are discarded, and any
		// authentication or request failure surfaces as the mapped exception from GetAllAsync.
		await GetAllAsync<Data.Tenant>(cancellationToken: cancellationToken).ConfigureAwait(false);
	}

	public virtual async Task<T> CreateAsync<T>(T newEntity, CancellationToken cancellationToken) where T : Data.IdentifiedItem
	{
		try
		{
			_logger.LogInformation("Creating {NewEntity}", newEntity);
			var entitySetName = GetEntitySetName<T>();

			// The entity is first passed through FixMinValueDateTimeProperties, and the method
			// returns the entity the OData client gives back from the create.
			return await _client.CreateAsync<T>(entitySetName, newEntity.FixMinValueDateTimeProperties(), cancellationToken: cancellationToken).ConfigureAwait(false);
		}
		catch (ODataClientException ex)
		{
			throw MapException(ex);
		}
	}

	/// <summary>
	/// Every GetAsync overload funnels into the full overload below; those without a
	/// SuperAdminBehaviour argument restrict to the current tenant.
	/// </summary>
	public virtual Task<T> GetAsync<T>(int id, CancellationToken cancellationToken) where T : Data.IdentifiedItem => GetAsync<T>(id, null, null, SuperAdminBehaviour.RestrictToCurrentTenant, cancellationToken);
	public virtual Task<T> GetAsync<T>(int id, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem => GetAsync<T>(id, null, null, superAdminBehaviour, cancellationToken);

	public virtual Task<T> GetAsync<T>(int id, Expression<Func<T, object>>? expand, CancellationToken cancellationToken) where T : Data.IdentifiedItem => GetAsync(id, expand, null, SuperAdminBehaviour.RestrictToCurrentTenant, cancellationToken);
	public virtual Task<T> GetAsync<T>(int id, Expression<Func<T, object>>? expand, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem => GetAsync(id, expand, null, superAdminBehaviour, cancellationToken);
	/// <summary>
	/// Unlike the other overloads, this one passes a selection and a created-date range but never
	/// an expand.
	/// </summary>
	public virtual Task<T> GetAsync<T>(int id, Expression<Func<T, object>> selection, DateTime startDateTime, DateTime endDateTime, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem => GetAsync(id, null, selection, superAdminBehaviour, cancellationToken, startDateTime, endDateTime);

	/// <summary>
	/// Builds a keyed query, adds the optional headers, expand and select, then fetches one entity.
	/// A null result and an OData not-found error both become DrameVoClientNotFoundException, while
	/// other OData errors go through MapException.
	/// </summary>
	public virtual async Task<T> GetAsync<T>(int id, Expression<Func<T, object>>? expand, Expression<Func<T, object>>? selection, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken, DateTime? startDateTime = null, DateTime? endDateTime = null) where T : Data.IdentifiedItem
	{
		try
		{
			var query = _client.For<T>(GetEntitySetName<T>());
			query = query.Key(id);
			if (startDateTime.HasValue)
			{
				// The "o" round-trip format keeps fractional seconds and the DateTime kind
				// information in the header value.
				query = query.WithHeader("Created-Start-Date-Time", startDateTime.Value.ToString("o"));
			}

			if (endDateTime.HasValue)
			{
				query = query.WithHeader("Created-End-Date-Time", endDateTime.Value.ToString("o"));
			}

			if (superAdminBehaviour == SuperAdminBehaviour.IncludeAllTenants)
			{
				// The header is sent only for IncludeAllTenants; when it is absent, the request
				// carries no tenant override.
				query = query.WithHeader("X-All-Tenants", bool.TrueString);
			}

			if (expand is not null)
			{
				query = query.Expand(expand);
			}

			if (selection is not null)
			{
				query = query.Select(selection);
			}

			var entity = await _client.GetByKeyAsync<T, int>(id, query, cancellationToken).ConfigureAwait(false);
			if (entity is null)
			{
				throw new DrameVoClientNotFoundException($"{typeof(T).Name} with id {id} not found");
			}

			return entity;
		}
		catch (ODataNotFoundException)
		{
			// This handler sits before the general ODataClientException one, which keeps a 404
			// here as a not-found exception; MapException would turn it into a web request
			// exception instead.
			throw new DrameVoClientNotFoundException($"{typeof(T).Name} with id {id} not found");
		}
		catch (ODataClientException ex)
		{
			throw MapException(ex);
		}
	}

	public virtual Task<int> CountAsync<T>(Expression<Predicate<T>> predicate, SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant, CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
	{
		// Wraps the predicate in a Filter and uses the count overload without a date range.
		return CountAsync(new Filter<T>(predicate), superAdminBehaviour, cancellationToken);
	}

	public virtual async Task<int> CountAsync<T>(Filter<T> filter, DateTime startDateTime, DateTime endDateTime, SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant, CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
	{
		try
		{
			var query = _client.For<T>(GetEntitySetName<T>());
			// This overload always sends both created-date headers, whereas the overload below
			// sends neither.
			query = query.WithHeader("Created-Start-Date-Time", startDateTime.ToString("o"));
			query = query.WithHeader("Created-End-Date-Time", endDateTime.ToString("o"));

			if (superAdminBehaviour == SuperAdminBehaviour.IncludeAllTenants)
			{
				query = query.WithHeader("X-All-Tenants", bool.TrueString);
			}

			// A null filter, or one with a null expression, counts every entity visible under the
			// tenant behaviour.
			if (filter?.Expression is not null)
			{
				query = query.Filter(filter.Expression);
			}

			return (int)await _client.GetCountAsync<T>(query, cancellationToken).ConfigureAwait(false);
		}
		catch (ODataClientException ex)
		{
			throw MapException(ex);
		}
	}

	public virtual async Task<int> CountAsync<T>(Filter<T>? filter = null, SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant, CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
	{
		try
		{
			var query = _client.For<T>(GetEntitySetName<T>());

			if (superAdminBehaviour == SuperAdminBehaviour.IncludeAllTenants)
			{
				query = query.WithHeader("X-All-Tenants", bool.TrueString);
			}

			if (filter?.Expression is not null)
			{
				query = query.Filter(filter.Expression);
			}

			return (int)await _client.GetCountAsync<T>(query, cancellationToken).ConfigureAwait(false);
		}
		catch (ODataClientException ex)
		{
			throw MapException(ex);
		}
	}

	/// <summary>
	/// These predicate overloads only wrap the predicate in a Filter and supply nulls for paging,
	/// expand and selection, apart from any order-by they pass on.
	/// </summary>
	public virtual Task<QueryResults<T>> GetAllAsync<T>(Expression<Predicate<T>> predicate, CancellationToken cancellationToken) where T : Data.IdentifiedItem
		=> GetAllAsync(new Filter<T>(predicate), null, null, null, 
				null, null, SuperAdminBehaviour.RestrictToCurrentTenant, cancellationToken);
	public virtual Task<QueryResults<T>> GetAllAsync<T>(Expression<Predicate<T>> predicate, SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant, CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
			=> GetAllAsync(new Filter<T>(predicate), null, null, null, 
					null, null, superAdminBehaviour, cancellationToken);
	public virtual Task<QueryResults<T>> GetAllAsync<T>(Expression<Predicate<T>> predicate, OrderBys<T> orderBys, CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
		=> GetAllAsync(new Filter<T>(predicate), null, null, orderBys, 
				null, null, SuperAdminBehaviour.RestrictToCurrentTenant, cancellationToken);
	public virtual Task<QueryResults<T>> GetAllAsync<T>(Expression<Predicate<T>> predicate, OrderBys<T> orderBys, SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant, CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
		=> GetAllAsync(new Filter<T>(predicate), null, null, orderBys, 
				null, null, superAdminBehaviour, cancellationToken);

	public virtual Task<QueryResults<T>> GetAllAsync<T>(Expression<Predicate<T>> predicate, 
			long? skip = null, long? take = null, OrderBys<T>? orderBys = null, 
			Expression<Func<T, object>>? expand = null, Expression<Func<T, object>>? selection = null, 
			SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant, 
			CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
		=> GetAllAsync(new Filter<T>(predicate), skip, take, orderBys, 
				expand, selection, 
				superAdminBehaviour, cancellationToken);

	/// <summary>
	/// Builds the full query in a fixed order: tenant header, filter, skip, take, order-by, expand,
	/// select. It returns the entries together with the server's total count.
	/// </summary>
	public virtual async Task<QueryResults<T>> GetAllAsync<T>(Filter<T>? filter = null,
			long? skip = null, long? take = null, OrderBys<T>? orderBys = null,
			Expression<Func<T, object>>? expand = null, Expression<Func<T, object>>? selection = null,
			SuperAdminBehaviour superAdminBehaviour = SuperAdminBehaviour.RestrictToCurrentTenant,
			CancellationToken cancellationToken = default) where T : Data.IdentifiedItem
	{
		try
		{
			var query = _client.For<T>(GetEntitySetName<T>());

			if (superAdminBehaviour == SuperAdminBehaviour.IncludeAllTenants)
			{
				query = query.WithHeader("X-All-Tenants", bool.TrueString);
			}

			if (filter?.Expression is not null)
			{
				query = query.Filter(filter.Expression);
			}

			if (skip.HasValue)
			{
				query = query.Skip(skip.Value);
			}

			if (take.HasValue)
			{
				query = query.Take(take.Value);
			}

			// Defaulting to an empty OrderBys means OrderBy is always called, with an empty array
			// when no ordering is given.
			orderBys ??= new();
			// Each entry becomes one order clause in enumeration order; for example, key "Name"
			// with Descending gives "Name desc", and with any other direction gives just "Name".
			query = query.OrderBy(orderBys.Select(order => order.Value == OrderByDirection.Descending ? $"{order.Key} desc" : order.Key).ToArray());

			if (expand is not null)
			{
				query = query.Expand(expand);
			}

			if (selection is not null)
			{
				query = query.Select(selection);
			}

			var results = await _client.FindEntriesAsync<T>(query, cancellationToken: cancellationToken).ConfigureAwait(false);
			// TotalCount is copied from the OData result before the entries are appended to the
			// list.
			var queryResults = new QueryResults<T> { TotalCount = results.TotalCount };
			queryResults.AddRange(results);
			return queryResults;
		}
		catch (ODataClientException ex)
		{
			throw MapException(ex);
		}
	}

	private async Task<T> UpdateInternalAsync<T>(int id, object patchValues, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem
	{
		// Rejects an instance of T itself, so updates must use an anonymous object, another patch
		// type or a dictionary.
		if (patchValues.GetType() == typeof(T))
		{
			throw new DrameVoClientInvalidOperationException("Updates must be performed using an anonymous or patch object.");
		}

		ArgumentNullException.ThrowIfNull(patchValues);

		// Diagnostic logging for Person updates (MS-22618)
		if (typeof(T) == typeof(Person))
		{
			string propertyNames;
			// For dictionaries the logged names are the keys; for other objects they are the
			// public property names read by reflection.
			if (patchValues is IDictionary<string, object?> dict)
				propertyNames = string.Join(", ", dict.Keys);
			else
				propertyNames = string.Join(", ", patchValues.GetType().GetProperties().Select(p => p.Name));
			_logger.LogInformation("MS-22618: DrameVoClient.UpdateInternalAsync<Person> - Id={Id}, PatchProperties=[{Properties}]", id, propertyNames);
			// Only the dictionary form is checked for an IsApproved key, which gets a separate
			// warning-level log entry.
			if (patchValues is IDictionary<string, object?> patchDictionary && patchDictionary.TryGetValue("IsApproved", out var approvedVal))
			{
				_logger.LogWarning("MS-22618: DrameVoClient updating Person {Id} with IsApproved={IsApproved}", id, approvedVal);
			}
		}

		// Looks for an "Id" property, then "id", on the patch object's type. Dictionary keys are
		// not properties, so a dictionary's "Id" entry is not examined here.
		var idProperty = patchValues.GetType().GetProperty(nameof(Data.IdentifiedItem.Id)) ?? patchValues.GetType().GetProperty("id");
		if (idProperty is not null)
		{
			// A null value counts as 0. Unboxing with (int) requires the property to hold an int.
			var patchId = (int)(idProperty.GetValue(patchValues) ?? 0);
			// An Id of 0 means "not set" and passes. For example, updating id 5 with a patch Id of
			// 5 or 0 proceeds, but a patch Id of 7 throws.
			if (patchId != id && patchId != 0)
			{
				throw new DrameVoClientInvalidOperationException("Changing the Id on an update is not supported. When present, the Id property on the new object must match the requested Id to change parameter.");
			}
		}

		try
		{
			var entitySetName = GetEntitySetName<T>();

			Dictionary<string, string>? headers = null;
			// Headers stay null unless all tenants are requested, so the OData client is given no
			// extra headers.
			if (superAdminBehaviour == SuperAdminBehaviour.IncludeAllTenants)
			{
				headers = new() { { "X-All-Tenants", bool.TrueString } };
			}

			// Pass the patch object directly so the OData client performs a PATCH (partial update).
			// Sending a full entity object would default null-valued nullable properties to 0/DateTime.MinValue
			// in the server-side EF model binder, overwriting existing values that were not intended to change.
			return await _client.UpdateAsync<T>(entitySetName, id, patchValues, headers, cancellationToken).ConfigureAwait(false);
		}
		catch (ODataClientException ex)
		{
			throw MapException(ex);
		}
	}

	public virtual Task<T> UpdateAsync<T>(int id, object patchValues, CancellationToken cancellationToken) where T : Data.IdentifiedItem => UpdateInternalAsync<T>(id, patchValues, SuperAdminBehaviour.RestrictToCurrentTenant, cancellationToken);
	public virtual Task<T> UpdateAsync<T>(int id, object patchValues, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem => UpdateInternalAsync<T>(id, patchValues, superAdminBehaviour, cancellationToken);
	public virtual Task<T> UpdateAsync<T>(int id, IDictionary<string, object?> patchValues, CancellationToken cancellationToken) where T : Data.IdentifiedItem => UpdateInternalAsync<T>(id, patchValues, SuperAdminBehaviour.RestrictToCurrentTenant, cancellationToken);
	public virtual Task<T> UpdateAsync<T>(int id, IDictionary<string, object?> patchValues, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem => UpdateInternalAsync<T>(id, patchValues, superAdminBehaviour, cancellationToken);

	public virtual Task DeleteAsync<T>(int id, CancellationToken cancellationToken) where T : Data.IdentifiedItem => DeleteInternalAsync<T>(id, SuperAdminBehaviour.RestrictToCurrentTenant, cancellationToken);
	public virtual Task DeleteAsync<T>(int id, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem => DeleteInternalAsync<T>(id, superAdminBehaviour, cancellationToken);

	/// <summary>
	/// Mirrors the update path: same entity set naming, the same optional all-tenants header, and
	/// the same exception mapping.
	/// </summary>
	private async Task DeleteInternalAsync<T>(int id, SuperAdminBehaviour superAdminBehaviour, CancellationToken cancellationToken) where T : Data.IdentifiedItem
	{
		try
		{
			var entitySetName = GetEntitySetName<T>();

			Dictionary<string, string>? headers = null;
			if (superAdminBehaviour == SuperAdminBehaviour.IncludeAllTenants)
			{
				headers = new() { { "X-All-Tenants", bool.TrueString } };
			}

			await _client.DeleteAsync(entitySetName, id, headers, cancellationToken: cancellationToken).ConfigureAwait(false);
		}
		catch (ODataClientException ex)
		{
			throw MapException(ex);
		}
	}

	/// <summary>
	/// Pluralises the CLR type name. For example, "Tenant" becomes "Tenants", a name ending in "y"
	/// swaps it for "ies", and a name already ending in "s" is left unchanged. The switch matches
	/// on the unpluralised name, so its entries override the rule; for instance, "Person" maps to
	/// "People".
	/// </summary>
	private static string GetEntitySetName<T>()
	{
		var baseName = typeof(T).Name;
		// Pluralise - DrameVo uses the entity type name with an 's' suffix for entity set names
		string pluralised;
		if (baseName.EndsWith('y'))
		{
			pluralised = $"{baseName[..^1]}ies";
		}
		else if (baseName.EndsWith('s'))
		{
			pluralised = baseName;
		}
		else
		{
			pluralised = $"{baseName}s";
		}

		// Handle special cases
		return baseName switch
		{
				"Person" => "People",
				"ReportBatchJobHistory" => "ReportBatchJobHistories",
				"MacroHistory" => "MacroHistories",
				"ReportMacroResultsHistory" => "ReportMacroResultsHistories",
				_ => pluralised
		};
	}

	/// <summary>
	/// The message is extracted first so every mapped exception carries the same friendly text.
	/// Status 400 and all unlisted cases map to the web request exception.
	/// </summary>
	private static DrameVoClientException MapException(ODataClientException ex)
	{
		var message = ExtractUserFriendlyMessage(ex);

		return ex switch
		{
				ODataNotFoundException => new DrameVoClientWebRequestException(message, ex),
				ODataUnauthorizedException => new DrameVoClientUnauthorizedException(message, ex),
				ODataForbiddenException => new DrameVoClientForbiddenException(message, ex),
				_ when ex.StatusCode == 400 => new DrameVoClientWebRequestException(message, ex),
				_ => new DrameVoClientWebRequestException(message, ex)
		};
	}

	private static string ExtractUserFriendlyMessage(ODataClientException ex)
	{
		return ExtractUserFriendlyMessage(ex.ResponseBody, ex.Message);
	}

	/// <summary>
	/// Tries {"error":{"message":...}} first and then a top-level "detail" string, skipping blank
	/// values. A body that is blank or not valid JSON yields the fallback message.
	/// </summary>
	private static string ExtractUserFriendlyMessage(string? responseBody, string fallback)
	{
		if (string.IsNullOrWhiteSpace(responseBody)) return fallback;

		try
		{
			using var document = JsonDocument.Parse(responseBody);
			if (document.RootElement.TryGetProperty("error", out var errorElement) &&
					errorElement.TryGetProperty("message", out var errorMessage) &&
					errorMessage.GetString() is { } errorText &&
					!string.IsNullOrWhiteSpace(errorText))
			{
				return errorText;
			}

			if (document.RootElement.TryGetProperty("detail", out var detailElement) &&
					detailElement.GetString() is { } detailMessage &&
					!string.IsNullOrWhiteSpace(detailMessage))
			{
				return detailMessage;
			}
		}
		catch (JsonException) { /* Fall back to original exception message */ }

		return fallback;
	}

	/// <summary>
	/// The _disposed flag makes repeat calls do nothing. The hub connection's async dispose is
	/// blocked on so that the synchronous Dispose finishes with it closed, and the HttpClient is
	/// disposed before the OData client that uses it.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if(!_disposed)
		{
			if(disposing)
			{
				_signalRHubConnection?.DisposeAsync()
						.AsTask()
						.GetAwaiter()
						.GetResult();

				_signalRHubConnection = null;

				_httpClient.Dispose();
				_client.Dispose();
			}

			_disposed = true;
		}
	}

	public void Dispose()
	{
		_disposing = true;
		Dispose(disposing: true);
		// Suppressing finalisation follows the standard dispose pattern once managed resources
		// have been released.
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Sends a broadcast message to all tenants from an admin getting full access.
	/// </summary>
	/// <param name="message">The message to broadcast</param>
	/// <param name="title">The title for the message</param>
	/// <param name="level">The message level (e.g., "Warning", "Info", "Error")</param>
	/// <param name="mustDismiss">Whether users must dismiss the message</param>
	/// <param name="cancellationToken"></param>
	public async Task SendAdminBroadcastAsync(string message, string title, string level = "Warning", bool mustDismiss = true, CancellationToken cancellationToken = default)
	{
		ArgumentNullException.ThrowIfNull(message);
		ArgumentNullException.ThrowIfNull(title);

		// Default JsonSerializer settings keep the property names as written, so the body uses the
		// keys Title, Message, Level and MustDismiss.
		var requestBody = JsonSerializer.Serialize(new
		{
				Title = title,
				Message = message,
				Level = level,
				MustDismiss = mustDismiss
		});

		try
		{
			using var content = new StringContent(requestBody, Encoding.UTF8, "application/json");
			// Posting through the shared HttpClient applies its default Authorization and custom
			// headers to this request as well.
			using var response = await _httpClient.PostAsync(_broadcastUri, content, cancellationToken).ConfigureAwait(false);
			// A non-success status throws HttpRequestException, which is wrapped below.
			// Cancellation exceptions are not caught and pass through unchanged.
			response.EnsureSuccessStatusCode();
		}
		catch (HttpRequestException ex)
		{
			throw new DrameVoClientWebRequestException(ex.Message, ex);
		}
	}

}
