/*
 * Tests data-access calls of the BradaNex classes against a database that the constructor seeds
 * with one project, keyword group, keyword, search engine, result and best rank. xUnit builds a
 * new instance for each Fact, so the seeding runs again before each one and Dispose runs after it.
 * The Facts check returned rows, their order, affected-row counts and the -1 given when no id is
 * set. They also check which dependent rows a delete takes with it.
 */
using System;
using System.Data;
using System.Linq;
using BradaNex;
using Xunit;

namespace SearchRank.Tests
{
    /// <summary>
    /// The data calls that no screen uses yet, against the shipped schema.
    /// </summary>
    public class DataCallTests : IDisposable
    {
        /// <summary>
        /// Disposed in Dispose after each Fact.
        /// </summary>
        private readonly TestDatabase db = new TestDatabase();
        /// <summary>
        /// Ids of the seeded rows; the Facts pass them to the calls and derive later ids from them,
        /// such as group + 1 and keyword + 1.
        /// </summary>
        private readonly int project, group, keyword, engine;
        /// <summary>
        /// The result rows read back are expected to carry this string, both as strDate and as
        /// Date1.
        /// </summary>
        private readonly string today = DateTime.Now.ToString("yyyy-MM-dd");

        public DataCallTests()
        {
            project = TestDatabase.AddProject("Example", "example.com");
            group = TestDatabase.AddGroup(project, "Garden");
            keyword = TestDatabase.AddKeyword(project, group, "garden tools");
            engine = TestDatabase.AddEngine("Google US", "www.google.com/search?q=keyword&gl=us");
            // Rank 13 and UniqueRank 9 are what FetchBestRanks later reports as BestRank and
            // BestUniqueRank.
            new clsProjectResult { ProjectID = project, ProjectKeywordID = keyword, SearchEngineID = engine, Rank = 13, UniqueRank = 9, ProjectUrl = "http://www.example.com/a" }.AddProjectResult();
            new clsBestRank { intProjectKeywordID = keyword, intSearchEngineID = engine, intBestRank = 13, intUniqueRank = 9 }.InsertBestRank();
        }

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Keeps row order, so comparing the returned array also checks the order the query gave.
        /// </summary>
        private static object[] Column(DataTable table, string name)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[name]).ToArray();
        }

        [Fact]
        public void ProjectsAreListedDeletedWithTheirDataAndActivated()
        {
            // The expected order alpha, Example means names are not ordered by case-sensitive
            // ordinal comparison, where E sorts before a.
            int other = TestDatabase.AddProject("alpha", "alpha.example", false);
            clsProject projects = new clsProject();
            Assert.Equal(new object[] { "alpha", "Example" }, Column(projects.ProjectList(), "strProjectName"));
            // With ProjectID set, the first row is expected to be that project, with isActive
            // shown as the text InActive.
            Assert.Equal("InActive", new clsProject { ProjectID = other }.ProjectList().Rows[0]["isActive"]);
            // Here isActive comes as FALSE or TRUE, whereas FetchProjectList counts only the one
            // active project.
            Assert.Equal(new object[] { "FALSE", "TRUE" }, Column(projects.FetchAllProjectList(), "isActive"));
            Assert.Equal(1, projects.FetchProjectList().Rows.Count);
            // No ProjectID is set, so the delete is expected to return -1.
            Assert.Equal(-1, projects.DeleteProject());

            new clsProject { ProjectID = project }.DeleteProject();
            // The first entry carries its own WHERE to count only the deleted project; the other
            // tables must be empty because the second project never had groups, keywords, results
            // or best ranks.
            foreach (string table in new[] { "tblProject WHERE intProjectID=" + project, "tblProjectKeywordGroups", "tblProjectKeywords", "tblProjectResult", "tblBestRank" })
                Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM " + table));
            // Editing the inactive project with IsActive true reports one changed row, after which
            // FetchProjectList again holds one project.
            Assert.Equal(1, new clsProject { ProjectID = other, ProjectName = "alpha", DomainName = "alpha.example", IsActive = true }.ProjectAddEdit());
            Assert.Equal(1, projects.FetchProjectList().Rows.Count);
        }

        [Fact]
        public void GroupsAreInsertedWithTheirIdListedAndDeletedWithTheirKeywords()
        {
            int second = TestDatabase.AddGroup(project, "Another");
            // Group ids are expected to be handed out consecutively.
            Assert.Equal(group + 1, second);
            Assert.Equal(new object[] { "Another", "Garden" }, Column(new clsProjectKeywordGroups().ProjectKeywordGroupList(), "groupName"));
            // Each group row also carries its project's name.
            Assert.Equal("Example", new clsProjectKeywordGroups().ProjectKeywordGroupList().Rows[0]["projectName"]);
            Assert.Equal(1, new clsProjectKeywordGroups { intProjectKeywordGroupID = second }.ProjectKeywordGroupList().Rows.Count);
            Assert.Equal(2, new clsProjectKeywordGroups { intProjectID = project }.ProjectKeywordGroupListByProjectID().Rows.Count);
            Assert.Equal(-1, new clsProjectKeywordGroups().DeleteProjectKeywordGroups());

            // Deleting the group is expected to remove its keyword and, with it, the seeded result
            // and best rank.
            new clsProjectKeywordGroups { intProjectKeywordGroupID = group }.DeleteProjectKeywordGroups();
            foreach (string table in new[] { "tblProjectKeywords", "tblProjectResult", "tblBestRank" })
                Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM " + table));
            // The main window fills its keyword group Edit menu with this same call.
            Assert.Equal(new object[] { "Another" }, Column(new clsProjectKeywordGroups { intProjectID = project }.FetchKeywordGroupList(), "groupName"));
        }

        [Fact]
        public void KeywordsAreImportedChangedListedAndDeleted()
        {
            int other = TestDatabase.AddGroup(project, "Other");
            Assert.Equal(1, new clsProjectKeywords { ProjectID = project, intProjectKeywordGroupID = other, Keyword = "seed catalog" }.KeywordAddEditExport());
            // The same text in another case returns -1 and adds no row. Because the listing below
            // shows GARDEN TOOLS under group other, the existing keyword is updated, not
            // duplicated.
            Assert.Equal(-1, new clsProjectKeywords { ProjectID = project, intProjectKeywordGroupID = other, Keyword = "GARDEN TOOLS", Competition = 0.2m }.KeywordAddEditExport());
            Assert.Equal(2L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblProjectKeywords"));
            Assert.Equal(new object[] { "GARDEN TOOLS", "seed catalog" }, Column(new clsProjectKeywords { intProjectKeywordGroupID = other }.ProjectKeywordListByGroup(), "strKeyword"));

            clsProjectKeywords changes = new clsProjectKeywords { KeywordID = keyword, intProjectKeywordGroupID = group };
            // Status 0 is expected to make the keyword inactive and move it back to the seeded
            // group.
            changes.UpdateKeyWordStatusAndGroup(0);
            Assert.Equal("InActive", new clsProjectKeywords { KeywordID = keyword }.ProjectKeywordList().Rows[0]["strStatus"]);
            // With true, the now inactive keyword is not counted.
            Assert.Equal(0, new clsProjectKeywords { intProjectKeywordGroupID = group }.FetchKeywordsByGroupID(true).Rows.Count);
            // seed catalog was added right after the seeded keyword, so its id is taken as keyword
            // + 1.
            int seed = keyword + 1;
            // The blanks and the empty entry around the id are expected to be skipped. The project
            // is then left with no keyword counted by FetchKeywordsByProject(true).
            new clsProjectKeywords { intProjectKeywordGroupID = group }.UpdateKeyWordStatusByCommaSeperatedIds(0, " " + seed + ", ,");
            Assert.Equal(0, new clsProjectKeywords { ProjectID = project }.FetchKeywordsByProject(true).Rows.Count);
            new clsProjectKeywords { KeywordID = seed, intProjectKeywordGroupID = group }.UpdateKeyWordGroup();
            // After the move both keywords are in the seeded group, and false counts them although
            // both are inactive.
            Assert.Equal(2, new clsProjectKeywords { intProjectKeywordGroupID = group }.FetchKeywordsByGroupID(false).Rows.Count);

            // The expected 3 equals the keyword row plus its seeded result and best rank.
            Assert.Equal(3, new clsProjectKeywords { KeywordID = keyword }.DeleteProjectKeyword());
            // A trailing comma is tolerated, and one row is deleted.
            Assert.Equal(1, new clsProjectKeywords().DeleteProjectKeywordByCommaSeperatedIDs(seed + ","));
            Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblProjectKeywords"));
            // An id list with non-numeric text is expected to throw FormatException.
            Assert.Throws<FormatException>(() => new clsProjectKeywords().DeleteProjectKeywordByCommaSeperatedIDs("1 or 1=1"));
        }

        [Fact]
        public void ResultQueriesForReportsFindTheDaysRanks()
        {
            // Both dates set to today bound the range to the day the constructor saved its result.
            clsProjectResult results = new clsProjectResult { ProjectID = project, SearchEngineID = engine, Date1 = today, Date2 = today };
            // Ranks come back as 64-bit integers, hence 13L and 9L.
            Assert.Equal(13L, results.FetchBestRanks().Rows[0]["BestRank"]);
            Assert.Equal(9L, results.FetchBestRanks(true).Rows[0]["BestUniqueRank"]);
            Assert.Equal(today, results.FetchDatesbyProjectID().Rows[0]["strDate"]);
            // Two tables are expected: the keyword in the first, the engine in the second.
            DataSet mail = results.GetDetailsForSendingEmail(keyword, engine);
            Assert.Equal("garden tools", mail.Tables[0].Rows[0]["keyword"]);
            Assert.Equal("Google US", mail.Tables[1].Rows[0]["strName"]);
            Assert.Equal("http://www.example.com/a", results.GetResultForActiveKeywords().Rows[0]["strProjectUrl"]);
            Assert.Equal(1, results.GetResultForAllKeywords().Rows.Count);
            Assert.Equal("http://www.example.com/a", results.ProjectSearchResultList().Rows[0]["strProjectUrl"]);
            Assert.Equal("Google US", results.SearchEngineListByProject().Rows[0]["strName"]);
            Assert.Equal(13L, results.SearchProjectResult().Rows[0]["intRank"]);
            // The non-numeric entry x in the id list is expected to be ignored.
            Assert.Equal(today, results.AdvnFetchDatesbyProjectIDKeywordIdSearchEngineIDs(engine + ", x").Rows[0]["strDate"]);
            Assert.Equal("Google US", results.AdvnSearchResult(engine.ToString()).Tables[0].Rows[0]["strName"]);
            // The leading blank and the junk entry are skipped, leaving the one engine.
            Assert.Equal(1, results.GetSearchEnginesByIds(" " + engine + ",junk").Rows.Count);

            // With Date1 after Date2 the range is empty, so ProjectSearchResultList finds nothing.
            // AdvnSearchResult with no id list still finds the row, and Date1 is expected to read
            // today again afterwards.
            results.Date1 = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            Assert.Equal(0, results.ProjectSearchResultList().Rows.Count);
            Assert.Equal(1, results.AdvnSearchResult(null).Tables[0].Rows.Count);
            Assert.Equal(today, results.Date1);
        }

        [Fact]
        public void EnginesAreLinkedToProjectsOnceAndDeletedWithTheirResults()
        {
            clsProjectSearchEngine link = new clsProjectSearchEngine { intProjectID = project, intSearchEngineID = engine };
            Assert.Equal(1, link.ProjectSearchEngineAdd());
            // Linking the same pair again adds nothing and returns 0.
            Assert.Equal(0, link.ProjectSearchEngineAdd());
            Assert.Equal("Google US", link.SearchEngineListByProjectID().Rows[0]["strName"]);
            int spare = TestDatabase.AddEngine("Bing", "www.bing.example/search?q=keyword");
            // Engines are expected in name order, Bing then Google US, with checked as the text
            // False for the unlinked one and True for the linked one.
            Assert.Equal(new object[] { "False", "True" }, Column(link.BindSearchEngineGridInAssignPopupByProjectID(), "checked"));
            // SearchEngineList takes a comma-separated id list.
            Assert.Equal(2, new clsSearchEngine().SearchEngineList(engine + "," + spare).Rows.Count);
            link.DeleteByProjectIDAndSearchEngineID();
            Assert.Equal(0, new clsProjectSearchEngine().SearchEngineListByProjectID().Rows.Count);
            link.ProjectSearchEngineAdd();
            // The pair is linked again first, so this checks that removing every link of the
            // project also empties the list.
            new clsProjectSearchEngine { intProjectID = project }.DeleteAllByProjectID();
            Assert.Equal(0, link.SearchEngineListByProjectID().Rows.Count);

            Assert.Equal(-1, new clsSearchEngine().DeleteSearchEngine());
            // With no id the delete returns -1. Deleting the engine reports 2, more than the
            // engine row alone, and the seeded result is expected gone with it.
            Assert.Equal(2, new clsSearchEngine { SearchEngineID = engine }.DeleteSearchEngine());
            Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM tblProjectResult"));
        }
    }
}
