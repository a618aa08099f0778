/*
 * Runs the application services against a TestContainer folder and database. The tests cover
 * saving and reopening project files, the open history, crew model prices, the brand, settings,
 * language packets and unit groups. Most calls block on the async APIs with Wait, Result or
 * GetAwaiter().GetResult().
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using ALRITRA.ValueObjects;
using Xunit;

namespace ALRITRA.Tests
{
    public class FileJobTests
    {
        /// <summary>
        /// Builds a project with one selection and one machine whose result view holds IPLV data,
        /// options and report content. A save/open round trip therefore covers several levels of
        /// nesting.
        /// </summary>
        private static ProjectDto NewProject(string name)
        {
            var selection = new ConditionalSelectionDto { ConditionalName = "Selection 1", ModelIndex = WorkingConditionModel.Refrigeration, CoolingStandard = "GB/T18430.1" };
            var view = new ResultViewDto { TotalUnits = 2 };
            view.IPLV.Add(new PLVDataDto { NormName = "GB/T18430.1", RecordName = "IPLV (GB)" });
            view.machineOptions.SoundBox = 1;
            view.machineReport.ReportType = 2;
            view.machineReport.IPLVReportContent = new List<KeyValues<int>> { new KeyValues<int> { Key = 1, Text = "IPLV (GB)" } };
            selection.MachineInfos.Add(new MachineInfoDto { UnitModel = "ACS-100", TotalUnits = 2, CoolingCapacity = "100.5", resultView = view });
            var project = new ProjectDto { ProjectName = name, SalesMan = "Bob", Remark = "r", AreaName = new KeyValues<string> { Key = "1", Text = "East" } };
            project.ConditionalSelections.Add(selection);
            return project;
        }

        [Fact]
        public void A_saved_project_opens_equal_and_a_changed_file_is_refused()
        {
            using var app = new TestContainer();
            var projects = app.Resolve<IProjectManageApplicationService>();
            var file = Path.Combine(app.Folder, "p.acp");
            var project = NewProject("Plant A");

            projects.SaveProjectFileAsync(new SaveProjectDto { FileName = file, Project = project }).Wait();
            var opened = projects.OpenProjectFileAsync(new OpenProjectFileDto { FileName = file }).Result;

            var machine = opened.ConditionalSelections.Single().MachineInfos.Single();
            Assert.Equal(("Plant A", "East", "Selection 1", WorkingConditionModel.Refrigeration), (opened.ProjectName, opened.AreaName.Text, opened.ConditionalSelections[0].ConditionalName, opened.ConditionalSelections[0].ModelIndex));
            Assert.Equal(("ACS-100", "100.5", 2), (machine.UnitModel, machine.CoolingCapacity, machine.resultView.TotalUnits));
            Assert.Equal("IPLV (GB)", machine.resultView.IPLV.Single().RecordName);
            Assert.Equal((1, 2), (machine.resultView.machineOptions.SoundBox, machine.resultView.machineReport.ReportType));
            Assert.Equal("IPLV (GB)", machine.resultView.machineReport.IPLVReportContent.Single().Text);
            // Opening the file is expected to add it to the open history.
            Assert.Equal("Plant A", projects.GetOpenHistories().Single().ProjectName);

            // Replacing the model text inside the saved file changes its content without breaking
            // its format. OpenProjectFileAsync must then throw with the "C_ProjectFileIsInvalid"
            // key as its message.
            File.WriteAllText(file, File.ReadAllText(file).Replace("ACS-100", "ACS-999"));
            // GetAwaiter().GetResult() rethrows the original exception rather than an
            // AggregateException, so Assert.Throws<Exception> can match it.
            var ex = Assert.Throws<Exception>(() => projects.OpenProjectFileAsync(new OpenProjectFileDto { FileName = file }).GetAwaiter().GetResult());
            Assert.Equal("C_ProjectFileIsInvalid", ex.Message);
        }

        [Fact]
        public void Open_history_lists_the_newest_first_and_keeps_the_limit()
        {
            using var app = new TestContainer();
            var projects = app.Resolve<IProjectManageApplicationService>();
            // Saves two more files than the history limit. The oldest entries must then be
            // dropped.
            for (int i = 0; i < ALRITRAConsts.HistoryTotal + 2; i++)
            {
                projects.SaveProjectFileAsync(new SaveProjectDto { FileName = Path.Combine(app.Folder, $"p{i}.acp"), Project = NewProject($"P{i}") }).Wait();
            }
            // Reopening an older file must move it to the front of the history.
            projects.OpenProjectFile(new OpenProjectFileDto { FileName = Path.Combine(app.Folder, "p3.acp") });

            var histories = projects.GetOpenHistoriesAsync().Result;
            Assert.Equal(ALRITRAConsts.HistoryTotal, histories.Count);
            Assert.Equal("P3", histories[0].ProjectName);
            // The last save is P{HistoryTotal + 1}, so expecting P11 next assumes HistoryTotal is
            // 10.
            Assert.Equal("P11", histories[1].ProjectName);
            Assert.DoesNotContain(histories, h => h.ProjectName == "P0");
        }

        [Fact]
        public void Crew_model_prices_are_saved_to_the_database_and_read_back()
        {
            using var app = TestContainer.Licensed(TestAccredit.For(1, new[] { 1, 2 }));
            var prices = app.Resolve<ICrewModelPriceApplicationService>();
            var all = prices.GetCrewModelPrices();
            var acs = all.Single(o => o.CrewModel == "ACS065H");
            Assert.Equal(98000M, acs.Price);

            acs.Price = 101000M;
            // Saving one changed price is expected to report one affected record.
            Assert.Equal(1, prices.SaveCrewModelPricesAsync(new[] { acs }).Result);

            var again = prices.GetCrewModelPricesAsync().Result;
            Assert.Equal(101000M, again.Single(o => o.CrewModel == "ACS065H").Price);
            // Each crew model keeps its own AuthIso after a save, and different models hold
            // different standards.
            Assert.Equal("GB/T25127", again.Single(o => o.CrewModel == "ACM260HS").AuthIso);
            Assert.Equal("GB/T18430.1", again.Single(o => o.CrewModel == "ACS065H").AuthIso);
        }

        [Fact]
        public void The_saved_brand_is_read_back_from_the_database()
        {
            using var app = TestContainer.Licensed(TestAccredit.For(1, new[] { 1, 2 }));
            var brand = app.Resolve<IBrandSettingApplicationService>();
            // BrandId is reset both before and after the save. The final assertion can then pass
            // only if ReadBrandAsync sets it from the stored brand.
            ALRITRAConsts.BrandId = 0;

            brand.SaveBrand(new BrandDto { Id = 1 });
            ALRITRAConsts.BrandId = 0;

            Assert.Equal("ALRITRA", brand.ReadBrandAsync().Result.Name);
            Assert.Equal(1, ALRITRAConsts.BrandId);
        }

        [Fact]
        public void Settings_are_read_back_as_saved()
        {
            using var app = new TestContainer();
            var settings = app.Resolve<ISettingsApplicationService>();
            // A fresh container has no settings, so GetSettings returns null until the first save.
            Assert.Null(settings.GetSettings());

            settings.SaveSetting(new CreateOrUpdateSettingsInfomationDto { Autoupdate = true, Language = "en", UnitGroup = "mine" });

            var saved = settings.GetSettings();
            Assert.True(saved.Autoupdate);
            Assert.Equal("en", saved.Language);
            Assert.Equal("mine", saved.UnitGroup);
        }

        [Fact]
        public void Language_packets_add_missing_keys_save_texts_and_ignore_a_bad_signature()
        {
            using var app = new TestContainer();
            var language = app.Resolve<ILanguageApplicationService>();
            Assert.Equal(new[] { "zh_CN", "en" }, language.GetLanguages());
            // ChangeLanguage takes the language name with a "language." prefix.
            language.ChangeLanguage("language.en");

            // A key missing from the packet returns the key itself as its text, and the key is
            // written into en.json.
            Assert.Equal("V.Menu.Project", language.GetValue("V.Menu.Project").Value);
            var file = Path.Combine(ALRITRAConsts.InternationalizationPath, "en.json");
            Assert.Contains("V.Menu.Project", File.ReadAllText(file));

            language.SaveLanguage(new SaveLangaugeFileDto { Values = new Dictionary<string, string> { ["V.Menu.Project"] = "Project" } });
            Assert.Equal("Project", language.GetValues().Values["V.Menu.Project"]);
            // A new Language instance must see the saved text, which shows the value was written
            // to the file and not only cached.
            Assert.Equal("Project", new InfrastructureServices.Language().GetValues()["V.Menu.Project"]);

            language.ChangeLanguage("language.zh_CN");
            Assert.Equal("zh_CN", ALRITRAConsts.Lanaguage);
            Assert.Equal("V.Menu.Project", language.GetValue("V.Menu.Project").Value);

            // Editing the text makes the packet's signature no longer match. Switching to en then
            // yields no values at all.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"Project\"", "\"Changed\""));
            language.ChangeLanguage("language.en");
            Assert.Empty(language.GetValues().Values);
        }

        [Fact]
        public void The_shipped_language_packets_load_with_their_signatures_and_hold_the_same_keys()
        {
            using var app = new TestContainer();
            var language = app.Resolve<ILanguageApplicationService>();
            var root = AppContext.BaseDirectory;
            var shipped = Path.Combine("AirCooledProductSelectSystem", "AppData", "Languages");
            while (!Directory.Exists(Path.Combine(root, shipped))) root = Path.GetDirectoryName(root);
            shipped = Path.Combine(root, shipped);
            Directory.CreateDirectory(ALRITRAConsts.InternationalizationPath);
            var keys = new List<ICollection<string>>();
            foreach (var (lang, empty, login) in new[] { ("en", "The project name cannot be empty!", "Log in"), ("zh_CN", "工程名称不能为空！", "登录") })
            {
                File.Copy(Path.Combine(shipped, lang + ".json"), Path.Combine(ALRITRAConsts.InternationalizationPath, lang + ".json"));
                language.ChangeLanguage("language." + lang);
                Assert.Equal((empty, login), (language.GetValue("C_ProjectNameCantBeEmpty").Value, language.GetValues().Values["F_LoginButton"]));
                keys.Add(language.GetValues().Values.Keys);
            }
            // After sorting, both shipped packets must define the same set of keys.
            Assert.Equal(keys[1].OrderBy(k => k), keys[0].OrderBy(k => k));
        }

        [Fact]
        public void Unit_groups_are_saved_listed_and_deleted_and_the_default_comes_back()
        {
            using var app = new TestContainer();
            var groups = app.Resolve<IUnitGroupApplicationService>();

            var first = groups.GetUnitGroups();
            // At first the list holds only the default group, whose temperature unit is the index
            // of ℃.
            Assert.Equal(new[] { ALRITRAConsts.DefaultUnitGroupName }, first.Select(o => o.Name));
            Assert.Equal(Array.IndexOf(TemperatureValueObject.Units, "℃"), first[0].UnitGroup.Temperature);

            groups.SaveUnitGroup(new SaveUnitGroupDto { Name = "imperial", UnitGroup = new UnitGroupDto { Temperature = 1, Power = 2 } });
            Assert.Contains("imperial", groups.GetUnitGroupsAsync().Result.Select(o => o.Name));
            Assert.Equal(1, groups.GetUnitGroup(new GetUnitGroupDto { Name = "imperial" }).Temperature);

            groups.DeleteUnitGroup(new DeleteUnitGroupDto { Name = "imperial" });
            // Deleting the default group is allowed, but it must still be listed afterwards.
            groups.DeleteUnitGroup(new DeleteUnitGroupDto { Name = ALRITRAConsts.DefaultUnitGroupName });
            Assert.Null(groups.GetUnitGroup(new GetUnitGroupDto { Name = "imperial" }));
            Assert.Equal(new[] { ALRITRAConsts.DefaultUnitGroupName }, groups.GetUnitGroups().Select(o => o.Name));
        }
    }
}
