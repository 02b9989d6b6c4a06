/*
 * Resolves SNMP object identifiers to MIB definitions, maps the enterprise number in a system OID
 * to registry details, and sends single SNMP GET requests to devices. MIB definitions come from a
 * zipped archive that is downloaded into the configured folder at most once every ten days. They
 * are compiled with SharpSnmpLib's parser and indexed first by entity name, then by dotted OID
 * string. Enterprise details come from a text registry cached in the working directory on the same
 * ten-day schedule. Both loads are lazy, each guarded by its own semaphore and loaded flag, so
 * InitializeAsync and the lookups can call them repeatedly while only the first caller does the
 * work. GetAsync gets and caches a discovery report per endpoint, builds a version-specific
 * request from it, and labels the reply with the MIB entity found in the OID index.
 */
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Mib;
using Lextm.SharpSnmpLib.Security;
using DrameVo.Agent.Config;
using DrameVo.Agent.MonitorMagic.Extensions;
using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Agent.MonitorMagic.Models.Snmp;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace DrameVo.Agent.MonitorMagic.Services;

internal partial class SnmpClient : ISnmpClient, IDisposable
{
    private readonly ILogger<SnmpClient> _logger;
    /// <summary>
    /// Empty marker file whose last write time records when the MIB archive was last extracted;
    /// DownloadMibsAsync skips the download while it is under ten days old.
    /// </summary>
    private const string MibsLastDownloadedFileName = "last-downloaded.txt";
    /// <summary>
    /// Relative path, so the enterprise registry cache is read from and written to the process
    /// working directory, not the MIBs folder.
    /// </summary>
    private const string IanaFileName = "iana-enterprise-numbers.txt";
    /// <summary>
    /// Each semaphore admits one caller at a time, so concurrent first calls download and parse
    /// only once; the loaded flags are checked before and after waiting.
    /// </summary>
    private readonly SemaphoreSlim _ianaInfoSemaphore = new(1, 1);
    private readonly SemaphoreSlim _loadMibsSemaphore = new(1, 1);
    /// <summary>
    /// Discovery reports keyed by "address:port", reused for every later request to the same
    /// endpoint; failed discoveries are not stored.
    /// </summary>
    private readonly ConcurrentDictionary<string, ReportMessage> _discoveryReportMessages = [];
    /// <summary>
    /// Compiled modules keyed by module name; the first module seen with a given name is kept and
    /// later ones are ignored.
    /// </summary>
    private readonly ConcurrentDictionary<string, IModule> _mibs = [];
    private bool _ianaInfoIsLoaded;
    /// <summary>
    /// Volatile because LoadMibsAsync reads it outside the semaphore, and it is set only after
    /// parsing finishes.
    /// </summary>
    private volatile bool _mibsAreLoaded;
    /// <summary>
    /// Entities keyed by name, used to walk parent names up to a root when building OID strings; a
    /// later entity with the same name replaces an earlier one.
    /// </summary>
    private readonly ConcurrentDictionary<string, IEntity> _mibEntitiesByName;
    private bool _disposedValue;
    /// <summary>
    /// Null when no pattern is configured, in which case every file found under the MIB folder is
    /// compiled.
    /// </summary>
    private readonly Regex? _mibFileNameRegex;
    /// <summary>
    /// Keyed by enterprise number, plus a -1 entry holding "Unknown" values that
    /// GetIanaEnterpriseInfo returns for numbers not in the registry.
    /// </summary>
    internal readonly ConcurrentDictionary<long, IanaEnterpriseNumberInfo> IanaEnterpriseNumberInfo;
    /// <summary>
    /// Keys are dotted OIDs with a leading dot, such as ".1.3.6.1.4.1.9", matching the form
    /// produced by Sanitize.
    /// </summary>
    internal readonly ConcurrentDictionary<string, IEntity> MibEntitiesByOid;
    private readonly DirectoryInfo _mibsDirectoryInfo;

    public SnmpClient(
        IOptions<AgentConfiguration> agentConfigurationOptions,
        ILogger<SnmpClient> logger)
    {
        _logger = logger;
        _mibFileNameRegex = agentConfigurationOptions.Value.MonitorMagic.MibFileNameRegex is not null
            ? new Regex(agentConfigurationOptions.Value.MonitorMagic.MibFileNameRegex)
            : null;
        IanaEnterpriseNumberInfo = [];
        _mibEntitiesByName = [];
        MibEntitiesByOid = [];
        // The folder is only described here; it is created on disk by InitializeAsync.
        _mibsDirectoryInfo = new DirectoryInfo(agentConfigurationOptions.Value.MonitorMagic.MibsFolder);
    }

    public int MibEntitiesByOidCount => MibEntitiesByOid.Count;

    public int IanaEnterpriseNumberInfoCount => IanaEnterpriseNumberInfo.Count;

    public async Task InitializeAsync(CancellationToken cancellationToken)
    {
        _logger.LogInformation("Initializing SNMP client");
        if (!_mibsDirectoryInfo.Exists)
        {
            _mibsDirectoryInfo.Create();
        }

        // Both loads run in parallel; each returns at once if an earlier call already completed
        // it.
        await Task.WhenAll(LoadIanaInfoAsync(cancellationToken), LoadMibsAsync(cancellationToken)).ConfigureAwait(false);
    }

    public async Task<OidDefinition?> GetOidDefinitionAsync(string oid, CancellationToken cancellationToken)
    {
        // wait for load
        await LoadMibsAsync(cancellationToken).ConfigureAwait(false);

        var searchOid = Sanitize(oid);
        var attempt = 0;
        // At most two lookups are made, the OID itself and its parent, so an instance suffix can
        // be dropped. For example, ".1.3.6.1.2.1.1.5.0" tries that key, then ".1.3.6.1.2.1.1.5",
        // and otherwise returns null.
        while (searchOid.Contains('.', StringComparison.Ordinal) && attempt++ < 2)
        {
            if (MibEntitiesByOid.TryGetValue(searchOid, out var entity))
            {
                return entity.ToOidDefinition(searchOid);
            }

            searchOid = searchOid[..searchOid.LastIndexOf('.')];
        }

        return default;
    }

    private static string Sanitize(string oid)
    {
        return oid.StartsWith('.') ? oid : "." + oid;
    }

    public async Task<KeyValuePair<string, OidDefinition>?> GetClosestKnownMibEntityAsync(string oid,
        CancellationToken cancellationToken)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(oid);
        await LoadMibsAsync(CancellationToken.None).ConfigureAwait(false);

        // Keys are sorted so that the first descendant found under a prefix is the lowest by the
        // default string comparer.
        var orderedKeys = MibEntitiesByOid.Keys.OrderBy(x => x).ToList();
        var oidPart = Sanitize(oid);
        // Looks for keys strictly below the prefix, since the trailing "." excludes an exact
        // match. With no match, one segment is dropped and the search repeats; it ends with null
        // once the prefix has no dot left.
        while (oidPart.Contains('.', StringComparison.Ordinal))
        {
            var matching = orderedKeys.Where(x => x.StartsWith(oidPart + ".", StringComparison.Ordinal)).ToList();
            if (matching.Count > 0)
            {
                return KeyValuePair.Create(matching[0], MibEntitiesByOid[matching[0]].ToOidDefinition(matching[0]));
            }

            oidPart = oidPart[..oidPart.LastIndexOf('.')];
        }

        return default;
    }

    public async Task<IanaEnterpriseNumberInfo?> GetIanaEnterpriseInfoAsync(IPAddress ipAddress,
        SnmpCredentials credentials, string sysOid, int portNumber, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(ipAddress);
        ArgumentNullException.ThrowIfNull(credentials);
        ArgumentException.ThrowIfNullOrWhiteSpace(sysOid);

        // The enterprise number is read from the seventh dot-separated part. For
        // "1.3.6.1.4.1.9.1.1208" that part is "9", which is used as the key.
        var sysOidParts = sysOid.Split('.');
        if (!long.TryParse(sysOidParts[6], out var requestedIanaEnterpriseNumber))
        {
            throw new ArgumentException("Invalid sysOid", nameof(sysOid));
        }

        // load it on demand
        if (!_ianaInfoIsLoaded)
        {
            await LoadIanaInfoAsync(cancellationToken).ConfigureAwait(false);
        }

        // Falls back to the -1 "Unknown" entry, which exists only after LoadIanaInfoAsync has
        // completed.
        return GetIanaEnterpriseInfo(requestedIanaEnterpriseNumber);
    }

    public IanaEnterpriseNumberInfo GetIanaEnterpriseInfo(long requestedIanaEnterpriseNumber)
    {
        return IanaEnterpriseNumberInfo.TryGetValue(requestedIanaEnterpriseNumber, out var info)
            ? info
            : IanaEnterpriseNumberInfo[-1];
    }

    private async Task LoadIanaInfoAsync(CancellationToken cancellationToken)
    {
        // Fast path without the semaphore; the check is repeated after waiting, because another
        // caller may have finished the load in the meantime.
        if (_ianaInfoIsLoaded)
        {
            return;
        }

        await _ianaInfoSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            if (_ianaInfoIsLoaded)
            {
                return;
            }

            var ianaInfoFileInfo = new FileInfo(IanaFileName);
            string ianaEnterpriseNumbers;
            // The cached file is refetched when it is missing or was last written more than ten
            // days ago; otherwise the local copy is parsed.
            if (!ianaInfoFileInfo.Exists || DateTime.UtcNow - ianaInfoFileInfo.LastWriteTimeUtc > TimeSpan.FromDays(10))
            {
                using var httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("ReportMagic/1.0");
                ianaEnterpriseNumbers = await httpClient
                    .GetStringAsync(new Uri("https://www.iana.org/assignments/enterprise-numbers.txt"),
                        cancellationToken)
                    .ConfigureAwait(false);
                await File.WriteAllTextAsync(IanaFileName, ianaEnterpriseNumbers, cancellationToken)
                    .ConfigureAwait(false);
            }
            else
            {
                ianaEnterpriseNumbers = await File.ReadAllTextAsync(IanaFileName, cancellationToken)
                    .ConfigureAwait(false);
            }

            // Parses records by position. A line that parses as a whole number starts a record,
            // and the next three lines give the name, contact name and contact email. Lines that
            // do not parse at the first position are skipped, because the step is wound back.
            var enterpriseNumber = 0L;
            var step = 0;
            string? name = null;
            string? contactName = null;
            string? contactEmail = null;
            foreach (var line in ianaEnterpriseNumbers.Split('\n').Where(l => l is not null))
            {
                switch (++step)
                {
                    case 1:
                        // A failed parse resets the step to zero, so header text and blank lines
                        // between records never start a record.
                        if (!long.TryParse(line.Trim(), out enterpriseNumber))
                        {
                            step--;
                        }

                        continue;
                    case 2:
                        name = line.Trim();
                        continue;
                    case 3:
                        contactName = line.Trim();
                        continue;
                    case 4:
                        // Replaces "&" with "@" in the email; the fourth line completes the record
                        // and falls through to the store below.
                        contactEmail = line.Trim().Replace('&', '@');
                        break;
                    default:
                        throw new InvalidOperationException($"Should not get to step {step}");
                }

                // A repeated enterprise number overwrites the earlier entry.
                IanaEnterpriseNumberInfo[enterpriseNumber] = new IanaEnterpriseNumberInfo()
                {
                    Name = name!,
                    ContactName = contactName!,
                    ContactEmail = contactEmail!
                };

                // Resets the step so the next line is again treated as a possible record number.
                step = 0;
            }

            IanaEnterpriseNumberInfo[-1] = new IanaEnterpriseNumberInfo()
            {
                Name = "Unknown",
                ContactName = "Unknown",
                ContactEmail = "Unknown"
            };
            // Set only after a successful parse, so an exception from the download or parse leaves
            // the flag false and a later call retries.
            _ianaInfoIsLoaded = true;
        }
        finally
        {
            _ianaInfoSemaphore.Release();
        }
    }

    private async Task DownloadMibsAsync(CancellationToken cancellationToken)
    {
        // if this file has not been downloaded in the last 10 days
        var lastDownloadedFileInfo = new FileInfo(Path.Combine(_mibsDirectoryInfo.FullName, MibsLastDownloadedFileName));
        // Returns without downloading while the marker exists and is less than ten days old.
        if (lastDownloadedFileInfo.Exists &&
            DateTime.UtcNow - lastDownloadedFileInfo.LastWriteTimeUtc < TimeSpan.FromDays(10))
        {
            return;
        }

        var url = new Uri("https://github.com/librenms/librenms/archive/refs/heads/master.zip");
        using var httpClient = new HttpClient();
        httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("ReportMagic/1.0");
        using var responseStream = await httpClient.GetStreamAsync(url, cancellationToken).ConfigureAwait(false);
        using var zip = new ZipArchive(responseStream);
        foreach (var entry in zip.Entries)
        {
            try
            {
                var entryPath = Path.Combine(_mibsDirectoryInfo.FullName, entry.FullName);
                // Archive entries ending in "/" are directories; they are created, and no file is
                // written for them.
                if (entryPath.EndsWith('/'))
                {
                    _ = Directory.CreateDirectory(entryPath);
                    continue;
                }

                using var entryStream = await entry.OpenAsync(cancellationToken).ConfigureAwait(false);
                using var fileStream = File.Create(entryPath);
                await entryStream.CopyToAsync(fileStream, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A failure on one entry is logged and extraction carries on with the remaining
                // entries.
                _logger.LogError(ex, "Failed to extract MIB file {MibFile} due to: {Message}", entry.FullName,
                    ex.Message);
            }
        }

        // The marker is written after the loop even if some entries failed, so the next download
        // waits ten days. If the download itself throws, the marker is not written and the next
        // load tries again.
        await File.WriteAllTextAsync(lastDownloadedFileInfo.FullName, string.Empty, cancellationToken)
            .ConfigureAwait(false);
    }

    private async Task LoadMibsAsync(CancellationToken cancellationToken)
    {
        if (_mibsAreLoaded)
        {
            return;
        }

        await _loadMibsSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            if (_mibsAreLoaded)
            {
                return;
            }

            // Download comes before parsing, so a first run compiles freshly extracted files.
            await DownloadMibsAsync(cancellationToken).ConfigureAwait(false);

            LoadMibsFromFiles(_logger);
            // Stays false if downloading or parsing throws, which lets a later call retry the
            // whole load.
            _mibsAreLoaded = true;
        }
        finally
        {
            _loadMibsSemaphore.Release();
        }
    }

    private void LoadMibsFromFiles(ILogger<SnmpClient> logger)
    {
        // Reads from the mibs folder inside the extracted archive's top-level directory.
        var mibFilesDirectoryInfo =
            new DirectoryInfo(Path.Join(_mibsDirectoryInfo.FullName, "librenms-master", "mibs"));

        // Files whose names start with "ALCATEL-" and the file named "OGTRAP-MIB" are left out
        // before compiling.
        var mibFiles = mibFilesDirectoryInfo.GetFiles("*.*", SearchOption.AllDirectories)
            .Where(fi => !fi.Name.StartsWith("ALCATEL-", StringComparison.Ordinal) && fi.Name != "OGTRAP-MIB")
            .ToList();
        var mibFilesIndex = 0;

        foreach (var fileInfo in mibFiles)
        {
            // Logs progress when the count before incrementing is a multiple of 1000, so it
            // reports files 1, 1001, 2001 and so on.
            if (mibFilesIndex++ % 1000 == 0)
            {
                logger.LogInformation("File {FileIndex}/{FileCount}", mibFilesIndex, mibFiles.Count);
            }

            if (_mibFileNameRegex is null || _mibFileNameRegex.IsMatch(fileInfo.Name))
            {
                IEnumerable<IModule> modules;
                try
                {
                    modules = Parser.Compile(fileInfo.FullName);
                }
                catch (Exception ex)
                {
                    // Logs the path relative to the MIB folder; a file that fails to compile is
                    // skipped and contributes no modules.
                    logger.LogError(ex, "Failed to compile MIB file {MibFile}",
                        fileInfo.FullName.Replace(mibFilesDirectoryInfo.FullName, string.Empty, StringComparison.Ordinal));
                    continue;
                }

                // add each module
                foreach (var module in modules)
                {
                    if (!_mibs.ContainsKey(module.Name))
                    {
                        _mibs[module.Name] = module;
                    }
                }
            }
        }

        // add each entity
        foreach (var entity in _mibs.Values.SelectMany(m => m.Entities))
        {
            _mibEntitiesByName[entity.Name] = entity;
        }

        // get all oids
        foreach (var (_, entity) in _mibEntitiesByName)
        {
            // GetOidString returns the OID without a leading dot, so one is added to match the
            // index key format.
            var oidString = "." + GetOidString(entity);
            MibEntitiesByOid[oidString] = entity;
        }
    }

    private string GetOidString(IEntity mibEntity, int depth = 0)
    {
        // Guards against cyclic parent chains; past 100 levels the marker text "loopDetected"
        // becomes part of the returned string instead of recursing further.
        if (depth > 100)
        {
            return "loopDetected";
        }

        var parent = mibEntity.Parent ?? throw new InvalidOperationException("Parent is null");
        var value = mibEntity.Value;

        // A parent that is a known entity is resolved recursively; otherwise the parent name is
        // mapped to a root OID. For an entity with parent "enterprises" and value 9, this gives
        // "1.3.6.1.4.1" + ".9" = "1.3.6.1.4.1.9".
        var parentOidString = _mibEntitiesByName.TryGetValue(parent, out var parentMibEntity)
            ? GetOidString(parentMibEntity, ++depth)
            : GetParentOidString(parent);
        return parentOidString + $".{value}";
    }

    private static string GetParentOidString(string parent, int depth = 0)
    {
        if (depth > 100)
        {
            return "loopDetected";
        }

        // Maps parent names that are not entities in the loaded modules to fixed OID prefixes. Any
        // other name without a dot is returned unchanged.
        return parent switch
        {
            "iso" => "1",
            "org" => "1.3",
            "experimental" => "1.3.6.1.3",
            "lldpExtensions" => "1.0.8802.1.1.2.1.4",
            "enterprises" => "1.3.6.1.4.1",
            "ruckusCTRLWLANModule" => "1.3.6.1.4.1.25053.2.1",
            "e7" => "1.3.6.1.4.1.4491",
            "ruckusSCGTTGModule" => "1.3.6.1.4.1.25053",
            "ruckusSCGWLANModule" => "1.3.6.1.4.1.25053",
            "router" => "1.3.6.1.4.1.9",
            "softentIND1InLinePower" => "1.3.6.1.4.1.2606",
            "wellfleet" => "1.3.6.1.4.1.18",
            "mib-2" => "1.3.6.1.2.1",
            "ruckusCommonDHCPModule" => "1.3.6.1.4.1.25053",
            "adIdentity" => "1.3.6.1.4.1.311.21",
            "netapp" => "1.3.6.1.4.1.789",
            "adIdentityShared" => "1.3.6.1.4.1.311.21",
            "transmission" => "1.3.6.1.2.1.10",
            "snmpDot3RptrMgt" => "1.3.6.1.2.1.22",
            "ds1Traps" => "1.3.6.1.2.1.10.18.3",
            "ds3Traps" => "1.3.6.1.2.1.10.30.3",
            "ccitt" => "0",
            "e7Modules" => "1.3.6.1.4.1.4491.2",
            _ when parent.Contains('.', StringComparison.Ordinal) => string.Join('.',
                parent.Split('.').Select(p =>
                {
                    // Handles dotted parent forms. For "iso.org(3).dod(6)", "iso" is resolved by
                    // name to "1", and the parenthesised numbers supply "3" and "6", giving
                    // "1.3.6".
                    var parts = p.Split('(');
                    return parts.Length == 1 ? GetParentOidString(parts[0], ++depth) : parts[1].Split(')')[0];
                })),
            _ => parent,
        };
    }

    private static ISnmpMessage GetBulkRequest(ObjectIdentifier oid, SnmpCredentials credentials,
        ReportMessage report)
    {
        // Builds a bulk request with zero non-repeaters and ten maximum repetitions for the single
        // OID. The report's version selects the message form.
        return report.Version switch
        {
            // version 1
            VersionCode.V1 => new GetBulkRequestMessage(
                Messenger.NextMessageId,
                report.Version,
                new OctetString(credentials.Community),
                0,
                10,
                [new(oid)]
            ),
            // version 3
            VersionCode.V3 when credentials is { V3AuthPassword: not null, V3PrivPassword: not null } =>
                new GetBulkRequestMessage(
                    VersionCode.V3,
                    Messenger.NextMessageId,
                    Messenger.NextRequestId,
                    new OctetString(credentials.V3Username ?? "myname"),
                    0,
                    10,
                    [new(oid)],
                    new DESPrivacyProvider(new OctetString(credentials.V3PrivPassword),
                        new SHA1AuthenticationProvider(new OctetString(credentials.V3AuthPassword))),
                    report),
            // version 2 or version 3 when no auth password is provided
            VersionCode.V2 or VersionCode.V3 => new GetBulkRequestMessage(
                Messenger.NextMessageId,
                VersionCode.V2,
                new OctetString(credentials.Community),
                0,
                10,
                [new(oid)]),
            _ => throw new NotSupportedException($"Unsupported SNMP version {report.Version}"),
        };
    }

    private static ISnmpMessage GetRequest(ObjectIdentifier oid, SnmpCredentials credentials,
        ReportMessage reportMessage)
    {
        // Chooses the message form from the reported version in the same way as GetBulkRequest,
        // but as a plain GET for one variable.
        return reportMessage.Version switch
        {
            // version 1
            VersionCode.V1 => new GetRequestMessage(
                Messenger.NextMessageId,
                reportMessage.Version,
                new OctetString(credentials.Community),
                [new(oid)]),
            // version 3
            VersionCode.V3 when credentials is { V3AuthPassword: not null, V3PrivPassword: not null } =>
                new GetRequestMessage(
                    VersionCode.V3,
                    Messenger.NextMessageId,
                    Messenger.NextRequestId,
                    new OctetString(credentials.V3Username ?? "myname"),
                    [new(oid)],
                    new DESPrivacyProvider(new OctetString(credentials.V3PrivPassword),
                        new SHA1AuthenticationProvider(new OctetString(credentials.V3AuthPassword))),
                    reportMessage),
            // version 2 or version 3 when no auth password is provided
            VersionCode.V2 or VersionCode.V3 => new GetRequestMessage(
                Messenger.NextMessageId,
                VersionCode.V2,
                new OctetString(credentials.Community),
                [new(oid)]),
            _ => throw new NotSupportedException($"Unsupported SNMP version {reportMessage!.Version}"),
        };
    }

    private async Task<ReportMessage?> GetDiscoveryReportAsync(SnmpType snmpType, IPAddress ipAddress, int portNumber,
        CancellationToken cancellationToken)
    {
        try
        {
            var key = $"{ipAddress}:{portNumber}";
            // On the first call for an endpoint, a discovery round trip is made and its report is
            // stored. Two concurrent first calls may both discover, and the last result written is
            // kept.
            var report = _discoveryReportMessages.TryGetValue(key, out var cachedReport)
                ? cachedReport
                : _discoveryReportMessages[key] = await Messenger.GetNextDiscovery(snmpType)
                    .GetResponseAsync(new IPEndPoint(ipAddress, portNumber), cancellationToken).ConfigureAwait(false);
            return report;
        }
        catch (SnmpException)
        {
            // SNMP errors and connection resets become null, which GetAsync treats as an
            // unreachable device.
            return null;
        }
        catch (SocketException ex) when (ex.SocketErrorCode == SocketError.ConnectionReset)
        {
            return null;
        }
    }

    public async Task<OidDefinitionAndValue?> GetAsync(IPAddress ipAddress, SnmpCredentials credentials, string oid,
        int portNumber, CancellationToken cancellationToken)
    {
        // Runs on every call; after the first completed load it only checks that the folder exists
        // and returns.
        await InitializeAsync(cancellationToken).ConfigureAwait(false);
        // Each GET waits at most one second, on top of any cancellation from the caller.
        var portTimeout = TimeSpan.FromSeconds(1);

        // initial request for report
        var report = await GetDiscoveryReportAsync(SnmpType.GetRequestPdu, ipAddress, portNumber, cancellationToken)
            .ConfigureAwait(false);
        if (report == null)
        {
            return null;
        }

        // get request
        oid = Sanitize(oid);
        var queryMessage = GetRequest(new ObjectIdentifier(oid), credentials, report);
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        linkedCts.CancelAfter(portTimeout);
        try
        {
            var reply = await queryMessage
                .GetResponseAsync(new IPEndPoint(ipAddress, portNumber), linkedCts.Token)
                .ConfigureAwait(false);
            // A non-zero error status in the reply is treated as no value.
            if (reply.Pdu().ErrorStatus.ToInt32() != 0)
            {
                return null;
            }

            // Looks up the exact OID first, then its parent, so an instance OID such as
            // ".1.3.6.1.2.1.1.5.0" is labelled with the entity at ".1.3.6.1.2.1.1.5".
            _ = MibEntitiesByOid.TryGetValue(oid, out var mibEntity) || MibEntitiesByOid.TryGetValue(oid[..oid.LastIndexOf('.')], out mibEntity);
            return new OidDefinitionAndValue()
            {
                Oid = oid,
                Value = reply.Pdu().Variables[0].Data.ToString(),
                ModuleName = mibEntity?.ModuleName ?? "Unknown",
                Name = mibEntity?.Name ?? "Unknown",
                ParentName = mibEntity?.Parent ?? "Unknown"
            };
        }
        catch (SnmpException)
        {
            return null;
        }
        catch (OperationCanceledException)
        {
            // Both the one-second timeout and caller cancellation end up here and return null,
            // without throwing.
            return null;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        // The flag makes repeated Dispose calls do nothing after the first.
        if (!_disposedValue)
        {
            if (disposing)
            {
                _ianaInfoSemaphore.Dispose();
                _loadMibsSemaphore.Dispose();
            }

            _disposedValue = true;
        }
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        // No finalizer is declared here, so this only stops finalization in derived types that add
        // one.
        GC.SuppressFinalize(this);
    }
}
