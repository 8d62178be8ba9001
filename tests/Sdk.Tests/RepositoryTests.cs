/*
 * Integration tests of Repository.Main's typed clients, run against the services that the
 * SenseServices collection fixture keeps up. Because these tests share one collection with
 * ServicesTests, they run one at a time. Names are built with Unique, so entities left by other
 * tests or runs don't match a test's filters. Entities added without excludeFromCleanUp are
 * removed by a later CleanUp call, while entities a test deletes itself are added with
 * excludeFromCleanUp: true. LastResponse describes only the latest call, so a test reads it right
 * after the call it checks, or saves the status code first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Model;
using Xunit;
using ModelStream = Garvovex.Backend.SDK.Model.Stream;

namespace Garvovex.Backend.SDK.Tests
{
    /// <summary>The repository's jobs through Repository.Main against the Sense services stand-in.</summary>
    [Collection("SenseServices")]
    public class RepositoryTests
    {
        /// <summary>This machine, as the SDK names it.</summary>
        internal static readonly string Host = Support.DnsUtility.GetLocalHostName();

        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own Main.
        /// </summary>
        private readonly Repository.Main _main = new Repository.Main(Host);

        /// <summary>
        /// Appends the GUID in "N" form (32 hex digits, no hyphens), e.g. "crud-" followed by 32
        /// digits. The result serves as a unique name and, in the list tests, as the start of an
        /// 'sw' filter.
        /// </summary>
        private static string Unique(string name) => name + "-" + Guid.NewGuid().ToString("N");

        [Fact]
        public void ActsAsTheUserOnlyWhenDirectoryAndIdAreBothSet()
        {
            // The second argument is the user directory. Its effect shows only once ClientUserId
            // is set as well.
            var main = new Repository.Main(Host, "TESTING");
            var withoutId = main.Tag.Add(new Tag { Name = Unique("nobody") });
            main.ClientUserId = "alice";
            var withBoth = main.Tag.Add(new Tag { Name = Unique("alice") });
            // CleanUp runs before the asserts, which only read values the two Add calls have
            // already returned.
            main.CleanUp();

            Assert.DoesNotContain("TESTING", withoutId.ModifiedByUserName);
            // The directory and the client user id are joined with a backslash.
            Assert.Equal("TESTING\\alice", withBoth.ModifiedByUserName);
        }

        [Fact]
        public void TypedCallAnsweredWithNoContentGivesNull()
        {
            // Kept out of cleanup because the raw RESTClient call below deletes it.
            var tag = _main.Tag.Add(new Tag { Name = Unique("raw") }, excludeFromCleanUp: true);

            // A typed call answered with 204 No Content has no body to read, so Delete<Tag> gives
            // null, while LastResponse still carries the status.
            Assert.Null(_main.RESTClient.Delete<Tag>("/tag/" + tag.ID));
            Assert.Equal(HttpStatusCode.NoContent, _main.LastResponse.StatusCode);
            // Getting a removed tag gives null rather than throwing.
            Assert.Null(_main.Tag.Get(tag.ID));
        }

        [Fact]
        public void AboutDescribesTheServiceAndItsDefaults()
        {
            var about = _main.About.GetAbout();
            // Expected to be a non-null App whose ID is Guid.Empty.
            var app = _main.AboutAPIDefaultResource.GetApp(true);

            Assert.False(string.IsNullOrEmpty(about.BuildVersion));
            Assert.True(about.SingleNodeOnly);
            Assert.NotNull(app);
            Assert.Equal(Guid.Empty, app.ID);
        }

        [Fact]
        public void TagIsCreatedReadUpdatedAndDeleted()
        {
            // Checked right after Add, since every later call replaces LastResponse.
            var tag = _main.Tag.Add(new Tag { Name = Unique("crud") }, excludeFromCleanUp: true);
            Assert.Equal(HttpStatusCode.Created, _main.LastResponse.StatusCode);
            tag.Name = Unique("renamed");

            var updated = _main.Tag.Update(tag.ID, tag);
            var read = _main.Tag.Get(tag.ID);
            // After Delete, the next Get gives null and LastResponse holds that Get's 404.
            _main.Tag.Delete(tag.ID);

            Assert.NotEqual(Guid.Empty, tag.ID);
            Assert.Equal(tag.Name, updated.Name);
            Assert.Equal(tag.Name, read.Name);
            Assert.Null(_main.Tag.Get(tag.ID));
            Assert.Equal(HttpStatusCode.NotFound, _main.LastResponse.StatusCode);
        }

        [Fact]
        public void TagsAreListedCountedAndFilteredByName()
        {
            var prefix = Unique("list");
            // Added as b before a, so the name-ordered result can't simply follow insertion order.
            _main.Tag.Add(new Tag { Name = prefix + "-b" });
            _main.Tag.Add(new Tag { Name = prefix + "-a" });
            // A tag outside the prefix, which the 'sw' (starts with) filter must leave out of both
            // the list and the count.
            _main.Tag.Add(new Tag { Name = Unique("other") });
            var filter = "name sw '" + prefix + "'";

            var condensed = _main.Tag.GetAllAsCondensed(filter: filter, orderBy: "name");
            // 'eq' matches the whole name, so only the -b tag is expected.
            var full = _main.Tag.GetAll(filter: "name eq '" + prefix + "-b'");
            var count = _main.Tag.GetCount(filter);
            // No tag here was excluded, so CleanUp removes all three.
            _main.CleanUp();

            Assert.Equal(new[] { prefix + "-a", prefix + "-b" }, condensed.Select(x => x.Name));
            Assert.Equal(prefix + "-b", Assert.Single(full).Name);
            Assert.Equal(2, count);
        }

        [Fact]
        public void SelectionOfTagsIsReadCountedAndDeleted()
        {
            var prefix = Unique("selection");
            // Both tags are deleted through the selection, so they are kept out of CleanUp.
            var a = _main.Tag.Add(new Tag { Name = prefix + "-a" }, excludeFromCleanUp: true);
            var b = _main.Tag.Add(new Tag { Name = prefix + "-b" }, excludeFromCleanUp: true);

            // The selection is built from the filter. Its Items are compared by ObjectID after
            // sorting, since the assert doesn't rely on their order.
            var selection = _main.Tag.CreateSelectionByType("name sw '" + prefix + "'");
            var selected = _main.Tag.GetAllBySelection(selection.ID);
            var count = _main.Tag.GetCountBySelection(selection.ID);
            var synthetic = _main.Tag.GetSyntheticBySelection(selection.ID);
            // Removes the selected tags but not the selection itself, which still holds its 2
            // items until Selection.Delete.
            _main.Tag.DeleteBySelection(selection.ID);
            var stored = _main.Selection.Get(selection.ID);
            _main.Selection.Delete(selection.ID);

            Assert.Equal(new[] { a.ID, b.ID }.OrderBy(x => x), selection.Items.Select(x => x.ObjectID).OrderBy(x => x));
            Assert.Equal(2, selected.Count);
            Assert.Equal(2, count);
            Assert.Equal("Tag", synthetic.Type);
            Assert.Equal(0, _main.Tag.GetCount("name sw '" + prefix + "'"));
            Assert.Equal(2, stored.Items.Count);
            Assert.Null(_main.Selection.Get(selection.ID));
        }

        [Fact]
        public void TableHasTheDefinedColumnsWithListCellsReadAsTables()
        {
            var tag = _main.Tag.Add(new Tag { Name = Unique("table") });
            var app = _main.App.Add(new App { Name = Unique("tabled"), Tags = new List<Tag> { tag } });
            // Two columns: the app's name, and a List column over its tags whose nested column
            // reads each tag's name. The list cell is expected back as a TableBase of its own.
            var definition = new TableDefinition
            {
                Type = "App",
                Columns = new List<TableDefinitionColumn>
                {
                    new TableDefinitionColumn { ColumnType = ColumnTypeEnum.Property, Definition = "name", Name = "name" },
                    new TableDefinitionColumn
                    {
                        ColumnType = ColumnTypeEnum.List, Definition = "tags", Name = "tags",
                        List = new List<TableDefinitionListColumn> { new TableDefinitionListColumn { ColumnType = ColumnTypeEnum.Property, Definition = "name", Name = "name" } }
                    }
                }
            };

            // The filter on the unique app name yields exactly one row.
            var table = _main.App.CreateTable(definition, "name eq '" + app.Name + "'");
            _main.App.Delete(app.ID);
            _main.CleanUp();

            Assert.Equal(new[] { "name", "tags" }, table.ColumnNames);
            var row = Assert.Single(table.Rows);
            Assert.Equal(app.Name, row[0]);
            var tags = Assert.IsType<TableBase>(row[1]);
            // The nested table holds one row with one cell: the tag's name.
            Assert.Equal(tag.Name, Assert.Single(Assert.Single(tags.Rows)));
        }

        [Fact]
        public void AppIsCopiedPublishedReloadedAndDeleted()
        {
            // Three bytes are uploaded, so the copy's FileSize is expected to be 3.
            var app = _main.AppUpload.Add(new byte[] { 1, 2, 3 }, Unique("app"));
            var stream = _main.Stream.Add(new ModelStream { Name = Unique("stream") });

            var copy = _main.App.MakeCopy(app.ID, Unique("copy"));
            // The third argument becomes the published app's name.
            var published = _main.App.Publish(copy.ID, stream.ID, "published");
            _main.App.Reload(copy.ID);
            var reloaded = _main.App.Get(copy.ID);
            _main.App.Delete(copy.ID);
            _main.App.Delete(app.ID);
            _main.CleanUp();

            Assert.Equal(3, copy.FileSize);
            Assert.True(published.Published);
            Assert.Equal("published", published.Name);
            Assert.Equal(stream.ID, published.Stream.ID);
            // LastReloadTime only has to be later than one second before CreatedDate, so equal or
            // near timestamps pass.
            Assert.True(reloaded.LastReloadTime > reloaded.CreatedDate.AddSeconds(-1));
            Assert.Null(_main.App.Get(copy.ID));
        }

        [Fact]
        public void UploadedAppIsExportedAndDownloadedAsTheSameBytes()
        {
            // Every byte value from 0 through 255 appears once, so any byte altered on the way
            // fails the comparison.
            var bytes = Enumerable.Range(0, 256).Select(x => (byte)x).ToArray();

            var app = _main.AppUpload.Add(bytes, Unique("upload"));
            // Saved before the export calls replace LastResponse.
            var status = _main.LastResponse.StatusCode;
            // The same token goes to Export and Download. The export result should echo it and
            // place it after the app ID in DownloadPath.
            var token = _main.AppExport.AcquireExportToken(app.ID);
            var export = _main.AppExport.Export(app.ID, token);
            var downloaded = _main.AppDownload.Download(app.ID, token, "upload.qvf");
            _main.App.Delete(app.ID);

            Assert.Equal(HttpStatusCode.Created, status);
            Assert.Equal(token, export.ExportToken);
            Assert.StartsWith("/qrs/download/app/" + app.ID + "/" + token + "/", export.DownloadPath);
            Assert.Equal(bytes, downloaded);
        }

        [Fact]
        public void AppIsOpenedReadReplacedAndGetsContent()
        {
            var app = _main.AppUpload.Add(new byte[] { 1 }, Unique("open"));
            // A second upload of a different size, so Republish's result shows whose file it
            // carries.
            var target = _main.AppUpload.Add(new byte[] { 2, 3 }, Unique("target"));

            var bundle = _main.App.Open(app.ID);
            var hub = _main.App.HubInfo(app.ID);
            var state = _main.AppState.GetState(app.ID);
            var privileges = _main.AppObjectPrivileges.GetPrivileges(app.ID);
            // Expected FileSize is 1, the size of the source app, not the target's 2.
            var replaced = _main.AppReplace.Republish(app.ID, target.ID);
            // The returned URL ends in the app ID and the file name.
            var url = _main.AppContent.UploadFile(new byte[] { 4 }, app.ID, "logo.png");
            // Removed with DeleteApp rather than Delete; afterwards Get should give null.
            _main.App.DeleteApp(app.ID);
            _main.App.DeleteApp(target.ID);

            Assert.Equal(app.Name, bundle.QApp.qName);
            Assert.Equal(app.Name, hub.Name);
            Assert.True(state.AppIsEnabled);
            Assert.Single(privileges);
            Assert.Equal(1, replaced.FileSize);
            Assert.EndsWith(app.ID + "/logo.png", url);
            Assert.Null(_main.App.Get(app.ID));
        }

        [Fact]
        public void ExtensionIsUploadedAsZipAndGetsContent()
        {
            var name = Unique("extension");
            // Built in memory. leaveOpen keeps the MemoryStream usable after the ZipArchive is
            // disposed. Disposing writes the archive's closing records, so ToArray has to come
            // after the using block.
            var zip = new System.IO.MemoryStream();
            using (var archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true))
            using (var qext = new System.IO.StreamWriter(archive.CreateEntry(name + "/" + name + ".qext").Open()))
                qext.Write("{\"type\":\"visualization\"}");

            // Add gives a collection with exactly one extension, named after the folder and its
            // .qext file.
            var added = Assert.Single(_main.Extension.Add(zip.ToArray()));
            _main.Extension.UploadFile(new byte[] { 1 }, name, "main.js");
            // GetSchemas is keyed by extension name, and this schema should carry the qext file's
            // type.
            var schema = _main.Extension.GetSchemas()[name];
            // With the .qext content removed, main.js should be the only stored reference left.
            _main.Extension.DeleteContent(name, name + ".qext");
            var stored = _main.Extension.Get(added.ID);
            _main.Extension.Delete(name);

            Assert.Equal(name, added.Name);
            Assert.Contains("visualization", schema.ToString());
            Assert.EndsWith("/main.js", Assert.Single(stored.References).LogicalPath);
            Assert.Null(_main.Extension.Get(added.ID));
        }

        [Fact]
        public void LocalNodeServicesAreRead()
        {
            // Every local service should point back at this node configuration's ID.
            var node = _main.ServerNodeConfiguration.GetLocal().ID;

            Assert.Equal(node, _main.ProxyService.GetLocal().ServerNodeConfiguration.ID);
            Assert.Equal(node, _main.EngineService.GetLocal().ServerNodeConfiguration.ID);
            Assert.Equal(node, _main.PrintingService.GetLocal().ServerNodeConfiguration.ID);
            Assert.Equal(node, _main.RepositoryService.GetLocal().ServerNodeConfiguration.ID);
        }

        [Fact]
        public void TasksOfEveryTypeAreListed()
        {
            var prefix = Unique("tasks");
            // Two task types are added through their own clients and then listed through the
            // common Task client.
            _main.ReloadTask.Add(new ReloadTask { Name = prefix + "-reload" });
            _main.ExternalProgramTask.Add(new ExternalProgramTask { Name = prefix + "-external" });

            var tasks = _main.Task.GetAllAsCondensed(filter: "name sw '" + prefix + "'", orderBy: "name");
            _main.CleanUp();

            // Ordered by name, so '-external' comes before '-reload'.
            Assert.Equal(new[] { prefix + "-external", prefix + "-reload" }, tasks.Select(x => x.Name));
        }

        [Fact]
        public void FileUploadedToAContentLibraryIsReferencedByIt()
        {
            var library = Unique("library");

            // No library with this name is made first; the upload is expected to create it, which
            // is why GetAll then finds exactly one.
            var url = _main.ContentLibrary.UploadFile(new byte[] { 0x89, 0x50, 0x4e, 0x47 }, library, "logo.png");
            var stored = _main.ContentLibrary.GetAll(filter: "name eq '" + library + "'").Single();
            // Deleted directly, as the library was not made by an Add call.
            _main.ContentLibrary.Delete(stored.ID);

            Assert.Equal("/content/" + library + "/logo.png", url);
            Assert.Equal(url, Assert.Single(stored.References).LogicalPath);
        }

        [Fact]
        public void StartedTaskReadsStartedUntilStopped()
        {
            var task = _main.ReloadTask.Add(new ReloadTask { Name = Unique("task"), Enabled = true });

            // Start gives the execution ID that the task's LastExecutionResult should show while
            // it runs.
            var execution = _main.Task.Start(task.ID);
            var started = _main.ReloadTask.Get(task.ID).Operational.LastExecutionResult;
            // After Stop, the same result should read Aborted.
            _main.Task.Stop(task.ID);
            var stopped = _main.ReloadTask.Get(task.ID).Operational.LastExecutionResult;
            _main.CleanUp();

            Assert.Equal(execution, started.ExecutionID);
            Assert.Equal(StatusEnum.Started, started.Status);
            Assert.Equal(StatusEnum.Aborted, stopped.Status);
        }

        [Fact]
        public void LicenceIsRefusedWithTheBrokenRuleRead()
        {
            // Add gives null for the refused licence. The reason is read from
            // LastResponse.BrokenRules, with BadRequest as the status.
            var licence = _main.License.Add(new License { Serial = "1234", Name = "test" }, "control");

            Assert.Null(licence);
            Assert.Equal(HttpStatusCode.BadRequest, _main.LastResponse.StatusCode);
            var rule = Assert.Single(_main.LastResponse.BrokenRules);
            Assert.Equal("License", rule.SchemaPath);
            Assert.Contains("license", rule.ErrorText);
        }

        [Fact]
        public void ChangeSubscriptionIsAddedAndRemoved()
        {
            // The returned handle is what RemoveChangeSubscription takes.
            var handle = _main.Notification.AddChangeSubscription("http://" + Host + ":1/changes", "Tag", filter: "name eq 'x'", changeType: ChangeType.Add);
            _main.Notification.RemoveChangeSubscription(handle);
            // Saved before the second removal overwrites LastResponse.
            var removed = _main.LastResponse.StatusCode;
            // Removing an already removed subscription gives 404, not another 204.
            _main.Notification.RemoveChangeSubscription(handle);

            Assert.NotEqual(Guid.Empty, handle);
            Assert.Equal(HttpStatusCode.NoContent, removed);
            Assert.Equal(HttpStatusCode.NotFound, _main.LastResponse.StatusCode);
        }

        [Fact]
        public void NodeConfigurationAndHealthAreRead()
        {
            var node = _main.ServerNodeConfiguration.GetLocal();
            var health = _main.HealthCheck.GetHealth();

            Assert.True(node.IsCentral);
            // Host names are compared ignoring case.
            Assert.Equal(Host, node.HostName, StringComparer.OrdinalIgnoreCase);
            Assert.StartsWith("Running", health);
        }

        [Fact]
        public void CleanUpDeletesWhatWasAddedAndKeepsTheExcluded()
        {
            var prefix = Unique("cleanup");
            _main.Tag.Add(new Tag { Name = prefix + "-a" });
            _main.Tag.Add(new Tag { Name = prefix + "-b" });
            // Excluded, so CleanUp must keep it; the test deletes it itself at the end.
            var kept = _main.Tag.Add(new Tag { Name = prefix + "-kept" }, excludeFromCleanUp: true);

            _main.CleanUp();
            // A second CleanUp right after the first must not throw or remove the excluded tag.
            _main.CleanUp();
            var left = _main.Tag.GetAllAsCondensed(filter: "name sw '" + prefix + "'");
            _main.Tag.Delete(kept.ID);

            Assert.Equal(kept.ID, Assert.Single(left).ID);
        }
    }
}
