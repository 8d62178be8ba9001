// Example of the SDK against the Sense services stand-in (stubs/SenseServices): adds two tags,
// reads them back by filter, counts them, deletes one and cleans up. Run it in Mono's C# shell
// from the project's root while the stand-in runs:
//   csharp -r:002_GarvovexBackendSDK/bin/Debug/net48/Garvovex.Backend.SDK.dll 002_GarvovexBackendSDK/example/tags.csx
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Model;

var main = new Repository.Main(Support.DnsUtility.GetLocalHostName(), "EXAMPLE", "writer");
var red = main.Tag.Add(new Tag { Name = "example-red" });
var blue = main.Tag.Add(new Tag { Name = "example-blue" });
foreach (var tag in main.Tag.GetAll(filter: "name sw 'example-'", orderBy: "name"))
    Console.WriteLine("stored " + tag.Name + " " + tag.ID + " by " + tag.ModifiedByUserName + " at " + tag.CreatedDate.ToString("o"));
Console.WriteLine("count " + main.Tag.GetCount("name sw 'example-'"));
main.Tag.Delete(red.ID);
Console.WriteLine("after deleting example-red: " + string.Join(", ", main.Tag.GetAllAsCondensed(filter: "name sw 'example-'").Select(x => x.Name)));
main.CleanUp();
Console.WriteLine("after CleanUp: count " + main.Tag.GetCount("name sw 'example-'"));
