/*
 * Tests of the licensing library on a copy of the sample repository that ships beside the tests.
 * Each test gets its own copy in a temporary folder, made by the constructor and deleted by
 * Dispose, because several tests write to it. The feature service, activation manager, import
 * manager and duplication checker are singletons whose settings carry over between tests, so each
 * test sets the path, licence source and tag it needs before use. Most loads are expected to throw
 * at the machine token, and the tests check what is or is not written or licensed up to that
 * point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixdalin.Licensing.LicenseBundleInfo;
using Ixdalin.Licensing.Server;
using Ixdalin.Licensing.Utility;
using Xunit;
using LicenseManagerViewModel = Ixdalin.Licensing.LicenseManager.LicenseManagerViewModel;

namespace Tests.Licensing
{
    /// <summary>
    /// The licence library (033) on the sample repository that ships with the program. The services are
    /// singletons, so these tests run one after the other in one class.
    /// </summary>
    public class LicensingTests : IDisposable
    {
        private const string Tag = "DBMain";
        private const string BundleId = "3f2b8c1e-6d4a-4e57-9a0b-2c7d5e8f1a64";
        /// <summary>
        /// The source of the sample repository; only the constructor reads it, and nothing writes
        /// to it.
        /// </summary>
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licensing", "SampleRepository");
        /// <summary>
        /// A fresh folder under the temp path for each test instance, so one test's changes do not
        /// reach another.
        /// </summary>
        private readonly string repo = Path.Combine(Path.GetTempPath(), "licensing-tests-" + Guid.NewGuid());

        public LicensingTests()
        {
            foreach (string file in Directory.GetFiles(Sample, "*", SearchOption.AllDirectories))
            {
                // The part of the path below Sample is kept and put under repo, so the folder tree
                // is copied unchanged; each folder is created before its files are copied in.
                string copy = repo + file.Substring(Sample.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
        }

        public void Dispose()
        {
            Directory.Delete(repo, true);
        }

        /// <summary>
        /// The sample bundle's folder, named by its id, inside this test's copy.
        /// </summary>
        private string Bundle
        {
            get { return Path.Combine(repo, BundleId); }
        }

        [Fact]
        public void LoadingTheSampleStopsAtTheMachineTokenAndLicensesNothing()
        {
            var service = SupportedFeatureService.Instance;
            // The path is set to null first, to check that the load is refused with a message
            // naming RepositoryPath.
            service.RepositoryPath = null;
            service.LicenseSource = "Licenses";
            service.ApplicationTag = Tag;
            Assert.Contains("RepositoryPath is not set", Assert.ThrowsAny<Exception>(() => service.LoadLicenseFiles()).Message);

            // The machine token hides how it is read and cannot be had here, so the load stops there
            // and nothing is licensed.
            service.RepositoryPath = repo;
            Assert.ThrowsAny<Exception>(() => service.LoadLicenseFiles());
            Assert.False(service.IsFeatureLicensed("Database"));
            Assert.Equal(0L, service.GetLicensedQuantityForFeature("Operators"));
            Assert.Equal(new Version(0, 0, 0, 0), service.GetLicensedVersionStampForFeature("SchemaVersion"));
            Assert.Equal("", service.GetLicensedStringForFeature("Edition"));
            Assert.Empty(service.GetLicensedFeatures());
            Assert.Empty(service.GetLicenseStatus());
            Assert.False(service.IsAnyBasePackageActive());
        }

        [Fact]
        public void TheSampleBundleIsFoundWithItsLicensesAndWithoutAKey()
        {
            LicenseBundle bundle = BundleFactory.Create(Bundle, Tag);
            var definitions = bundle.GetLicenseDefinitions().ToList();
            // The sample bundle holds licences 100 and 200, both of application-item type, and
            // licence 200 has cardinality 1.
            Assert.Equal(new[] { "100", "200" }, definitions.Select(d => d.GetLicenseTypeId()).OrderBy(id => id));
            Assert.All(definitions, d => Assert.Equal(LicenseType.Appitem, d.LicType));
            Assert.True(bundle.AllDefinitionsValid());
            Assert.Equal(1L, bundle.GetCardinality("200"));
            // The sample bundle has no key file, so Bytes is null; once the file is written below,
            // its bytes come back unchanged.
            Assert.Null(new Activation(Bundle).Bytes);

            // The key is read from the bundle's key file.
            File.WriteAllBytes(Path.Combine(Bundle, "Acti.acti.xml"), new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, new Activation(Bundle).Bytes);

            // The licence source holds no licence file of its own, so it is no bundle.
            Assert.ThrowsAny<Exception>(() => BundleFactory.Create(Path.Combine(repo, "Licenses"), Tag));

            // Only licences of version 5.0 are taken.
            string lic = Path.Combine(Bundle, "200", "Lic.lic.xml");
            File.WriteAllText(lic, File.ReadAllText(lic).Replace("version=\"5.0\"", "version=\"4.0\""));
            // The validity cache is keyed by licence file path, so it is cleared to make the
            // edited file be checked again.
            BundleFactory.FullPathLicFiles2ValidityCache.Clear();
            Assert.False(BundleFactory.Create(Bundle, Tag).AllDefinitionsValid());

            // Pairs are written as count#id, joined by ';' in input order, and pairs with count 0
            // are left out: A=2, B=0, C=1 gives "2#A;1#C".
            Assert.Equal("2#A;1#C", LicenseBundle.BuildBundledTypeIdsString(new[]
            {
                new KeyValuePair<string, long>("A", 2), new KeyValuePair<string, long>("B", 0), new KeyValuePair<string, long>("C", 1)
            }));
        }

        [Fact]
        public void ActivationWithAMadeUpKeyIsRefusedAndWritesNothing()
        {
            // Both upper- and lower-case hex digits are accepted in the made-up key.
            byte[] madeUp = FeaturesStrings.HexStringToByteArray("0123456789ABCDEF0123456789abcdef01234567");
            // The made-up key fails the check, and CheckActivation returns the maximum date offset
            // constant.
            Assert.Equal((long)ChessBoard.MAX_DATE_OFFSET,
                new ChessBoard().CheckActivation(madeUp, "1#100;1#200", LicenseType.PERMANENT, new byte[16]));

            var manager = ActivationManager.Instance;
            manager.RepositoryPath = null;
            manager.LicenseSource = "Licenses";
            manager.ApplicationTag = Tag;
            var infos = new List<ActivationInfos>
            {
                new ActivationInfos("200", 1, Path.Combine(repo, "Licenses", "200"), 2),
                new ActivationInfos("100", 1, Path.Combine(repo, "Licenses", "100"), 2)
            };
            // With no repository path, Activate throws before the key is checked.
            Assert.Equal("The repository path is not set.", Assert.ThrowsAny<Exception>(() => manager.Activate(madeUp, infos)).Message);

            manager.RepositoryPath = repo;
            // A snapshot of every file and folder, compared at the end to show that none of the
            // refused activations wrote anything.
            string[] before = Directory.GetFileSystemEntries(repo, "*", SearchOption.AllDirectories);
            Assert.ThrowsAny<Exception>(() => manager.Activate("0123-4567-89AB-CDEF-0123-4567-89AB-CDEF-0123-4567", infos));
            // Key text that is not hex gives FormatException, whereas the well-formed key above
            // only fails the check.
            Assert.Throws<FormatException>(() => manager.Activate("0123-XYZ", infos));
            var regular = new List<ActivationInfos> { new ActivationInfos("100", 1, Path.Combine(repo, "Licenses", "100"), 0) };
            // With this single-entry list, the made-up key is refused with the message
            // "BundleInvalid".
            Assert.Equal("BundleInvalid", Assert.ThrowsAny<Exception>(() => manager.Activate(madeUp, regular)).Message);
            Assert.Equal(before, Directory.GetFileSystemEntries(repo, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void TheLicenseManagerListsTheSampleLicensesByKindWithNoneActivated()
        {
            var viewModel = new LicenseManagerViewModel(repo, "Licenses", Tag);
            // The view model sorts the sample's licences into a base list (100) and an optional
            // list (200), with no upgrades and none activated.
            Assert.Equal(new[] { "100" }, viewModel.BaseLicenseList.Select(l => l.LicenseId));
            Assert.Equal(new[] { "200" }, viewModel.OptionalLicenseList.Select(l => l.LicenseId));
            Assert.Empty(viewModel.UpgradeLicenseList);
            Assert.DoesNotContain(viewModel.BaseLicenseList.Union(viewModel.OptionalLicenseList), l => l.LicenseActivated);

            // The settings reached the feature service, whose load stops at the machine token.
            Assert.Throws<IndexOutOfRangeException>(() => SupportedFeatureService.Instance.LoadLicenseFiles());
        }

        [Fact]
        public void TheSameKeySeenTwiceIsADuplicate()
        {
            // The checker is a singleton whose cache outlives each test, so it is cleared first.
            var checker = DuplicationChecker.Instance;
            checker.ClearCache();
            // The first sighting of a Regular key with a given date is not a duplicate, and the
            // second is; a different date or a Floating licence is not a duplicate, and clearing
            // the cache forgets earlier sightings.
            Assert.False(checker.IsIrregularDuplicate(LicenseType.Regular, "1#100", 500));
            Assert.True(checker.IsIrregularDuplicate(LicenseType.Regular, "1#100", 500));
            Assert.False(checker.IsIrregularDuplicate(LicenseType.Regular, "1#100", 501));
            Assert.False(checker.IsIrregularDuplicate(LicenseType.Floating, "1#100", 500));
            checker.ClearCache();
            Assert.False(checker.IsIrregularDuplicate(LicenseType.Regular, "1#100", 500));
        }

        [Fact]
        public void BundleInfoIsReadStoredAndEdited()
        {
            string file = Path.Combine(Bundle, BundleInfo.BUNDLEINFO_FILENAME);
            var info = new BundleInfo(file, Tag);
            // An id the bundle does not hold gives -1 as its cardinality.
            Assert.Equal(1L, info.GetCardinality("100"));
            Assert.Equal(-1L, info.GetCardinality("300"));
            Assert.Equal(new[] { "100", "200" }, info.GetBundleInfoList().Select(kv => kv.Key));

            // Entries with a non-number cardinality or no id are dropped, and only the section
            // under the matching tag is read, so another tag gives an empty list.
            File.WriteAllText(file, "<Product><DBMain><Bundle><Application id=\"100\" cardinality=\"3\" />" +
                "<Application id=\"200\" cardinality=\"many\" /><Application cardinality=\"1\" /></Bundle></DBMain></Product>");
            Assert.Equal(new[] { new KeyValuePair<string, long>("100", 3) }, new BundleInfo(file, Tag).GetBundleInfoList());
            Assert.Empty(new BundleInfo(file, "OtherApplication").GetBundleInfoList());

            var stored = new BundleInfo(new Dictionary<string, long> { { "100", 2 }, { "200", 1 } }) { ApplicationTag = Tag };
            // Store writes the file into the bundle folder, replacing the one written above,
            // before it is read back and edited.
            stored.Store(Bundle);
            var edited = new BundleInfo(file, Tag);
            // After 100 is deleted, the file holds only 200 with its stored count of 1.
            edited.DeleteLicenseFromBundle("100");
            Assert.Equal(new[] { new KeyValuePair<string, long>("200", 1) }, new BundleInfo(file, Tag).GetBundleInfoList());
        }

        [Fact]
        public void DeactivatingALicenseTakesItOutOfItsBundle()
        {
            var manager = ActivationManager.Instance;
            manager.RepositoryPath = repo;
            manager.LicenseSource = "Licenses";
            manager.ApplicationTag = Tag;
            // Deactivation removes the licence's folder and its entry from the bundle, leaves
            // licence 100 in place and keeps the copy under the licence source.
            manager.DeactivateLicense("200");

            Assert.False(Directory.Exists(Path.Combine(Bundle, "200")));
            Assert.True(File.Exists(Path.Combine(Bundle, "100", "Lic.lic.xml")));
            Assert.Equal(new[] { "100" }, new BundleInfo(Path.Combine(Bundle, BundleInfo.BUNDLEINFO_FILENAME), Tag).GetBundleInfoList().Select(kv => kv.Key));
            Assert.True(File.Exists(Path.Combine(repo, "Licenses", "200", "Lic.lic.xml")));
        }

        [Fact]
        public void DatesAreDaysFromTheFirstOfAugust2005AtNoon()
        {
            // Day 2 is 3 August 2005 at noon, and day 500 survives a round trip; 11:00 on 1 August
            // gives 0, and 11:00 on 31 July gives -1.
            Assert.Equal(new DateTime(2005, 8, 3, 12, 0, 0), DateConverter.Convert(2L));
            Assert.Equal(500L, DateConverter.Convert(DateConverter.Convert(500L)));
            Assert.Equal(0L, DateConverter.Convert(new DateTime(2005, 8, 1, 11, 0, 0)));
            Assert.Equal(-1L, DateConverter.Convert(new DateTime(2005, 7, 31, 11, 0, 0)));
        }

        [Fact]
        public void AnImportedLicenseFileIsPlacedInTheRepository()
        {
            var import = ImportFeatureManager.Instance;
            import.LicenseSource = null;
            // With no licence source set, Import throws.
            Assert.ThrowsAny<Exception>(() => import.Import(new byte[] { 1 }));

            string source = Path.Combine(repo, "Licenses", "300");
            byte[] license = File.ReadAllBytes(Path.Combine(repo, "Licenses", "200", "Lic.lic.xml"));
            import.LicenseSource = source;
            // The file is written, then the reload stops at the machine token.
            Assert.ThrowsAny<Exception>(() => import.Import(license));
            // The licence file is written under the new source folder before the reload fails.
            Assert.Equal(license, File.ReadAllBytes(Path.Combine(source, "Lic.lic.xml")));

            // A folder that is there already is left as it is.
            import.Import(new byte[] { 1, 2 });
            // Importing into a folder that already exists leaves its file untouched, so the
            // earlier licence remains.
            Assert.Equal(license, File.ReadAllBytes(Path.Combine(source, "Lic.lic.xml")));
        }
    }
}
