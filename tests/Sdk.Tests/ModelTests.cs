/*
 * Unit tests of the SDK model that need no running services. They cover the keys and per-side
 * values of AppObject.GetDiff, ReloadTask equality, and the FullOuterJoin extension. They also
 * check that BaseRESTClient.Deserialize turns an interface-typed JSON list into model classes,
 * following the schemaPath field each element carries or lacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Backend.SDK.Model;
using Garvovex.Sense.Common.Communication.REST.Client;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Xunit;

namespace Garvovex.Backend.SDK.Tests
{
    public class ModelTests
    {
        [Fact]
        public void GetDiffKeepsOneEntryForAPathAddedTwice()
        {
            var left = new AppObject { ID = Guid.NewGuid(), Name = "a" };
            var right = new AppObject { ID = Guid.NewGuid(), Name = "b" };

            // Only ID and Name differ, so the diff is expected to hold exactly those two keys,
            // each once and in that order.
            var diff = AppObject.GetDiff(left, right).ToList();

            Assert.Equal(new[] { "ID", "Name" }, diff.Select(x => x.Key));
            var names = (PropertyValues<string>)diff[1].Value;
            Assert.Equal("a", names.Left);
            Assert.Equal("b", names.Right);
        }

        [Fact]
        public void GetDiffCountsTheTagsOnlyOneSideHas()
        {
            var a = new Tag { ID = Guid.NewGuid() };
            var b = new Tag { ID = Guid.NewGuid() };
            var left = new AppObject { Tags = new List<Tag> { a, b } };
            var right = new AppObject { Tags = new List<Tag> { b, new Tag { ID = Guid.NewGuid() }, new Tag { ID = Guid.NewGuid() } } };

            // Worked case: tag b is on both sides, a is only on the left and the two fresh tags
            // only on the right. So the Tags.DiffCount entry should read 1 on the left and 2 on
            // the right.
            var count = (PropertyValues<int>)AppObject.GetDiff(left, right).Single(x => x.Key == "Tags.DiffCount").Value;

            Assert.Equal(1, count.Left);
            Assert.Equal(2, count.Right);
        }

        [Fact]
        public void EqualsIsFalseWhereOnlyOneSideHasTheReferenceOrTheList()
        {
            var task = new ReloadTask { App = new App { ID = Guid.NewGuid() } };

            Assert.False(task.Equals(new ReloadTask()));
            // Setting Tags to null makes the tasks unequal, while leaving Tags at its default
            // (next assert) keeps them equal. So an unset list is not treated like null.
            Assert.False(task.Equals(new ReloadTask { App = task.App, Tags = null }));
            Assert.True(task.Equals(new ReloadTask { App = task.App }));
        }

        [Fact]
        public void FullOuterJoinPairsEveryMatchAndKeepsTheUnmatched()
        {
            // Keys are first letters. 'b' pairs two by two, giving four pairs in left order. 'a1'
            // has no right match and 'c1' no left match, and the expected order puts the
            // right-only row last.
            var pairs = new[] { "a1", "b1", "b2" }.FullOuterJoin(new[] { "c1", "b3", "b4" }, x => x[0])
                .Select(x => (x.Left ?? "-") + "/" + (x.Right ?? "-"));

            Assert.Equal(new[] { "a1/-", "b1/b3", "b1/b4", "b2/b3", "b2/b4", "-/c1" }, pairs);
        }

        [Fact]
        public void InterfaceTypedListIsReadAsTheModelClasses()
        {
            var client = new BaseRESTClient(new Uri("http://127.0.0.1/qrs"), new TypeResolver(), null, null);
            const string body = "[{\"id\":\"6f3c0c64-5b2e-4f0e-9d52-0a4d1f1e2b3c\",\"name\":\"sheet\",\"schemaPath\":\"AppObject\",\"objectType\":\"sheet\"},{\"name\":\"plain\"}]";

            var items = (List<IAppComponent>)client.Deserialize(body, typeof(List<IAppComponent>));

            var appObject = Assert.IsType<AppObject>(items[0]);
            Assert.Equal("sheet", appObject.ObjectType);
            Assert.Equal(new Guid("6f3c0c64-5b2e-4f0e-9d52-0a4d1f1e2b3c"), appObject.ID);
            Assert.IsType<AppComponent>(items[1]);
            Assert.Equal("plain", items[1].Name);
        }
    }
}
