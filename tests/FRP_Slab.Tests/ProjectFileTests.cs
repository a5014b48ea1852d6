/*
 * Round-trips a project through SaveDataBin and LoadDataBin, and checks how both behave on bad
 * paths. SetAll fills the static Variable* state, SaveData writes it to a temp file, Clear wipes
 * it, and LoadData reads it back. Each later assertion therefore shows a value that came through
 * the file rather than one left in memory. The second test sets the same state, makes a missing
 * path, a plain-text file and a path beneath a file all fail, and then checks that the state is
 * unchanged.
 */
using System.IO;
using FRP_Slab.Load_and_Save_File;
using FRP_Slab.Variables;
using Xunit;

namespace FRP_Slab.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Starts from the TR 55 slab with MomentRD 40, then sets the information, load,
        /// strip-count and drawing fields that the slab setup leaves untouched.
        /// </summary>
        static void SetAll()
        {
            Inputs.SetTR55Slab(40);
            VariableOfInformation.Project = "Bridge deck";
            VariableOfInformation.Company = "Company";
            VariableOfInformation.Name = "Engineer";
            VariableOfInformation.Member = "S1";
            VariableOfInformation.Date = "13/12/26 04:10 p. m.";
            VariableOfInformation.NameSection = "SECTION A-A";
            VariableOfBendingMoment.MomentDeadLoad = 10;
            VariableOfBendingMoment.MomentLiveLoad = 5;
            VariableOfBendingMoment.MomentService = 15;
            VariableOfBendingMoment.MomentUnstrengthenedLimit = 14.75;
            // Overrides Inputs, which turns top steel off with d2 at 0, so the round trip also
            // carries a true flag and a non-zero depth.
            VariableOfSteel.checkAreaTopSteel = true;
            VariableOfSteel.fiTop = 10;
            VariableOfSteel.fiDistTop = 200;
            VariableOfSteel.d2 = 30;
            VariableOfResult.NumberOfStrips = 3;
            VariableOfDrawing.SectionOfMember = "SECTION A-A";
            VariableOfDrawing.DistBetBeam = 4000;
            VariableOfDrawing.LengthSlab = 6000;
            VariableOfDrawing.WidthBeamA = 300;
            VariableOfDrawing.DepthBeamA = 600;
            VariableOfDrawing.WidthBeamB = 350;
            VariableOfDrawing.DepthBeamB = 650;
        }

        /// <summary>
        /// A new LoadDataBin holds empty blocks; copying them in clears every field.
        /// </summary>
        static void Clear()
        {
            LoadDataBin empty = new LoadDataBin();
            empty.LoadDataInformation();
            empty.LoadDataDesignCode();
            empty.LoadDataGeometry();
            empty.LoadDataFRP();
            empty.LoadDataBendingMoment();
            empty.LoadDataConcrete();
            empty.LoadDataSteel();
            empty.LoadDataDrawing();
        }

        [Fact]
        public void SavedProjectLoadsBackEveryField()
        {
            // GetTempFileName already creates an empty file, so SaveData here writes over an
            // existing file.
            string file = Path.GetTempFileName();
            SetAll();
            Assert.True(new SaveDataBin().SaveData(file));
            Clear();
            // Proves Clear emptied the state; without this check, a LoadData that changed nothing
            // would still pass every assertion below.
            Assert.Null(VariableOfInformation.Project);

            Assert.True(new LoadDataBin().LoadData(file));
            File.Delete(file);

            Assert.Equal("Bridge deck", VariableOfInformation.Project);
            Assert.Equal("Company", VariableOfInformation.Company);
            Assert.Equal("Engineer", VariableOfInformation.Name);
            Assert.Equal("S1", VariableOfInformation.Member);
            // Date is stored as free text and must come back character for character.
            Assert.Equal("13/12/26 04:10 p. m.", VariableOfInformation.Date);
            Assert.Equal("SECTION A-A", VariableOfInformation.NameSection);
            Assert.Equal("TR 55", VariableOfDesignCode.Standard);
            Assert.Equal(1000, VariableOfCrossSectionGeometry.SlabWidth);
            Assert.Equal(150, VariableOfCrossSectionGeometry.SlabHeight);
            Assert.Equal("1CF 512", VariableOfFRP.Type);
            Assert.Equal(1.54, VariableOfFRP.PartialCoef);
            Assert.Equal(3, VariableOfResult.NumberOfStrips);
            Assert.Equal(20, VariableOfBendingMoment.MomentO);
            // The 40 comes from the argument passed to SetTR55Slab, not from a fixed value in
            // Inputs.
            Assert.Equal(40, VariableOfBendingMoment.MomentRD);
            Assert.Equal(10, VariableOfBendingMoment.MomentDeadLoad);
            Assert.Equal(5, VariableOfBendingMoment.MomentLiveLoad);
            Assert.Equal(15, VariableOfBendingMoment.MomentService);
            Assert.Equal(14.75, VariableOfBendingMoment.MomentUnstrengthenedLimit);
            Assert.Equal("C 30/37", VariableOfConc.Class);
            Assert.Equal(2.5, VariableOfConc.CreepCoef);
            Assert.Equal(1.5, VariableOfConc.PartialCoef);
            Assert.Equal(200, VariableOfSteel.Es);
            Assert.Equal(500, VariableOfSteel.fyk);
            Assert.Equal(1.15, VariableOfSteel.PartialCoef);
            Assert.True(VariableOfSteel.checkAreaTopSteel);
            Assert.Equal(10, VariableOfSteel.fiTop);
            Assert.Equal(200, VariableOfSteel.fiDistTop);
            Assert.Equal(30, VariableOfSteel.d2);
            Assert.True(VariableOfSteel.checkAreaBottomSteel);
            Assert.Equal(12, VariableOfSteel.fiBottom);
            Assert.Equal(150, VariableOfSteel.fiDistBottom);
            Assert.Equal(25, VariableOfSteel.d1);
            Assert.Equal("SECTION A-A", VariableOfDrawing.SectionOfMember);
            Assert.Equal(4000, VariableOfDrawing.DistBetBeam);
            Assert.Equal(6000, VariableOfDrawing.LengthSlab);
            Assert.Equal(300, VariableOfDrawing.WidthBeamA);
            Assert.Equal(600, VariableOfDrawing.DepthBeamA);
            Assert.Equal(350, VariableOfDrawing.WidthBeamB);
            Assert.Equal(650, VariableOfDrawing.DepthBeamB);
        }

        [Fact]
        public void FilesThatCannotBeReadOrWrittenSayFalseAndLeaveTheProject()
        {
            string notAProject = Path.GetTempFileName();
            // An existing file whose content is plain text, set apart from the missing path tried
            // below.
            File.WriteAllText(notAProject, "not a project");
            SetAll();

            // A name assumed to be absent from the temp folder, so the file cannot be opened.
            Assert.False(new LoadDataBin().LoadData(Path.Combine(Path.GetTempPath(), "frp-slab-missing.frp")));
            Assert.False(new LoadDataBin().LoadData(notAProject));
            // A path under a regular file cannot be created; SaveData must return false, since a
            // thrown exception would fail the test before the assertion.
            Assert.False(new SaveDataBin().SaveData(Path.Combine(notAProject, "project.frp")));
            File.Delete(notAProject);

            // Fields from several blocks set by SetAll must still hold their values after the
            // three failed calls.
            Assert.Equal("Bridge deck", VariableOfInformation.Project);
            Assert.Equal("TR 55", VariableOfDesignCode.Standard);
            Assert.Equal(1000, VariableOfCrossSectionGeometry.SlabWidth);
            Assert.Equal(40, VariableOfBendingMoment.MomentRD);
            Assert.Equal(3, VariableOfResult.NumberOfStrips);
            Assert.True(VariableOfSteel.checkAreaBottomSteel);
            Assert.Equal(4000, VariableOfDrawing.DistBetBeam);
        }
    }
}
