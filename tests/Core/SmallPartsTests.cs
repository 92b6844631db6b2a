/*
 * Unit tests for small stand-alone pieces: how an event specification is built and which arguments
 * it refuses, the resource metadata catalogue and its version ordering, turning a bitmap into a
 * region, and generated passwords. Each test builds its own objects, so the classes share no state
 * and can run in any order.
 */
using System;
using System.Drawing;
using System.Linq;
using Ixdalin.MessageBroker.Contracts.Payloads;
using MetaData;
using Xunit;

namespace Tests.Core
{
    public class EventSpecificationTests
    {
        [Fact]
        public void ConstructionFillsDefaultsAndKeepsValues()
        {
            var guid = Guid.NewGuid();
            // Only the guid, type, text and device name are passed, so the domain "AMS", the
            // non-empty extern id and the properties checked below must come from the
            // constructor's defaults.
            var spec = new EventSpecification(guid, "DOOR_OPEN", "Door opened", deviceName: "Door 1");
            Assert.Equal(guid, spec.EventGuid);
            Assert.Equal("AMS", spec.DomainId);
            Assert.Equal("Door 1", spec.DeviceName);
            Assert.False(string.IsNullOrEmpty(spec.ExternId));
            Assert.NotNull(spec.Properties);
        }

        [Theory]
        [InlineData("", "AMS", "text", "eventTypeId")]
        [InlineData("TYPE", "", "text", "domainId")]
        [InlineData("TYPE", "AMS", null, "text")]
        public void RequiredStringsAreRefused(string type, string domain, string text, string param)
        {
            // Each row blanks one required string, and the exception's ParamName must name that
            // argument; for example, the third row's null text gives "text".
            var ex = Assert.Throws<ArgumentNullException>(() => new EventSpecification(Guid.Empty, type, text, domainId: domain));
            Assert.Equal(param, ex.ParamName);
        }
    }

    public class MetaDataCatalogueTests
    {
        [Fact]
        public void VersionsSortNumericallyAndNewestIsTheHighest()
        {
            var catalogue = new ResourceMetaData();
            catalogue.Gen("LogBook");
            var db = catalogue["logbook"];
            // The versions are added out of order as strings; the catalogue must order them as
            // numbers (2, 9, 10), whereas text order would put "10" before "2".
            foreach (var v in new[] { "9", "10", "2" })
                db.Gen(v);
            db["10"].Gen("Create.SQL");
            Assert.Equal(new object[] { 2, 9, 10 }, db.SortedVersions.ToArray());
            // Newest is the highest numeric version, so "10" and not "9", and it is null for a
            // catalogue with no versions.
            Assert.Same(db["10"], db.Newest);
            // The name is looked up and listed in lower case, so "Create.SQL" comes back as
            // "create.sql", just as "LogBook" was found as "logbook" and "LOGBOOK".
            Assert.Equal(new object[] { "create.sql" }, db.Newest.Cast<object>().ToArray());
            Assert.True(catalogue.Contains("LOGBOOK"));
            Assert.Null(new DatabaseMetaData().Newest);
        }
    }

    public class BitmapToRegionTests
    {
        [Fact]
        public void OpaquePixelsMakeTheRegion()
        {
            using (var bmp = new Bitmap(4, 2))
            {
                for (int x = 0; x < 4; x++)
                    for (int y = 0; y < 2; y++)
                        bmp.SetPixel(x, y, Color.White);
                // Only (1,0) and (2,0) differ from White, the colour passed as transparent, so the
                // region must hold these two points and no others.
                bmp.SetPixel(1, 0, Color.Black);
                bmp.SetPixel(2, 0, Color.Black);
                using (var region = Ixdalin.VideoSDK.Timeline.BitmapToRegion.Convert(bmp, new Rectangle(0, 0, 4, 2), Color.White))
                {
                    Assert.True(region.IsVisible(1, 0));
                    Assert.True(region.IsVisible(2, 0));
                    Assert.False(region.IsVisible(0, 0));
                    Assert.False(region.IsVisible(1, 1));
                }
            }
            // A null bitmap is refused with ArgumentNullException, even when the rectangle is
            // empty.
            Assert.Throws<ArgumentNullException>(() => Ixdalin.VideoSDK.Timeline.BitmapToRegion.Convert(null, Rectangle.Empty, Color.White));
        }
    }

    public class PasswordGenerationTests
    {
        [Fact]
        public void GeneratedPasswordsReturnWithTheirLengthAndEverySet()
        {
            string pwd = Bis.SecureInfo.Declares.BIS_LOGBUCH_W_PWD();
            // The two generators give fixed lengths of 23 and 12 characters.
            Assert.Equal(23, pwd.Length);
            Assert.Equal(12, Bis.SecureInfo.Declares.BIS_DB9000_W_PWD().Length);
            var sets = new[]
            {
                "UJ7R1GY87KP4CTT74Q6ZC92F32J759AZORL1P021E0X4XFKT7OZ385CFL654XDXH",
                "KAWJ30Q54M7GI73HH23T3A768IY5CCPPIUJNLD1WOV55P2V38NH0W5NSB9NDXNU3",
                "44LZXKGJIC768NY6UHH9G3A6859MQQA2AJX52YTQZX05NC58Y3033B12HXT208W4H",
                "WNLVH8B6J604BHA06EJWBJ4ZTB0JUZ3HWXX6QZP52XA1FYWS41E2Z56IMXD6GYQO8ACHW2ZQR6SA6PUYWUJNFR3D8YNS85Q0OS87PC6QREWLOSPY1XM4RBQH72028YXB8WN7T1RB46O5IHHTK8N",
            };
            // Each character set must supply at least one character of the password; the predicate
            // form of Assert.Contains passes as soon as any character matches.
            foreach (var set in sets)
                Assert.Contains(pwd, c => set.IndexOf(c) >= 0);
        }
    }
}
