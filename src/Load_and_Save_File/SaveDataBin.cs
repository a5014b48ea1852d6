/*
 * Writes the program's current settings to a project file that LoadDataBin reads back. SaveData
 * first copies each group of static variables into its own DataBin object through the SaveDataX
 * methods. It then serializes the eight objects one after another into one stream with
 * BinaryFormatter. The file holds no header or count, only the eight objects.
 */
using FRP_Slab.Variables;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;

namespace FRP_Slab.Load_and_Save_File
{
    /// <summary>
    /// The eight objects are created once per instance and overwritten on every SaveData call, so
    /// reusing an instance always saves the latest globals.
    /// </summary>
    class SaveDataBin
    {
        private DataBin.Information dataInformation = new DataBin.Information();
        private DataBin.DesignCode dataDesignCode = new DataBin.DesignCode();
        private DataBin.CrossSectionGeometry dataGeometry = new DataBin.CrossSectionGeometry();
        private DataBin.FRP dataFRP = new DataBin.FRP();
        private DataBin.BendingMoment dataBendingMoment = new DataBin.BendingMoment();
        private DataBin.Concrete dataConcrete = new DataBin.Concrete();
        private DataBin.Steel dataSteel = new DataBin.Steel();
        private DataBin.Drawing dataDrawing = new DataBin.Drawing();
        /// <summary>
        /// The globals are copied before the file is opened, so the snapshot shows the state at the
        /// time of the call. Returns false when the file cannot be written.
        /// </summary>
        public bool SaveData(string FilePath)
        {
            // The order of these copies has no effect on the file; only the Serialize sequence
            // below fixes the layout.
            SaveDataInformation();
            SaveDataDesignCode();
            SaveDataGeometry();
            SaveDataFRP();
            SaveDataBendingMoment();
            SaveDataConcrete();
            SaveDataSteel();
            SaveDataDrawing();

            // Create instance of FileStream
            try
            {
                // FileMode.Create truncates an existing file. An error part-way through leaves a
                // partial file that LoadData cannot read in full, and SaveData returns false.
                using (Stream openFileStream = new FileStream(FilePath, FileMode.Create))
                {
                    // BinaryFormatter records each object's type and assembly name along with its
                    // private fields; LoadData's binder later ignores the assembly part.
                    var binFormatter = new BinaryFormatter();
                    // Information comes first and Drawing last. Adding, removing or reordering a
                    // call here must be mirrored in LoadData, which casts the objects in this
                    // exact sequence.
                    binFormatter.Serialize(openFileStream, dataInformation);
                    binFormatter.Serialize(openFileStream, dataDesignCode);
                    binFormatter.Serialize(openFileStream, dataGeometry);
                    binFormatter.Serialize(openFileStream, dataFRP);
                    binFormatter.Serialize(openFileStream, dataBendingMoment);
                    binFormatter.Serialize(openFileStream, dataConcrete);
                    binFormatter.Serialize(openFileStream, dataSteel);
                    binFormatter.Serialize(openFileStream, dataDrawing);
                }

            }
            catch (Exception)
            {
                // Any failure, from a denied path to a serialization error, yields false without a
                // message.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each SaveDataX copies one static class into its buffer object as it is. They are public,
        /// so a group can be refreshed without writing the file.
        /// </summary>
        public void SaveDataInformation()
        {
            dataInformation.Project = VariableOfInformation.Project;
            dataInformation.Company = VariableOfInformation.Company;
            dataInformation.Name = VariableOfInformation.Name;
            dataInformation.Member = VariableOfInformation.Member;
            dataInformation.NameSection = VariableOfInformation.NameSection;
            dataInformation.Date = VariableOfInformation.Date;
        }
        public void SaveDataDesignCode()
        {
            dataDesignCode.Standard = VariableOfDesignCode.Standard;
        }
        public void SaveDataGeometry()
        {
            dataGeometry.SlabWidth = VariableOfCrossSectionGeometry.SlabWidth;
            dataGeometry.SlabHeight = VariableOfCrossSectionGeometry.SlabHeight;
        }
        public void SaveDataFRP()
        {
            dataFRP.Type = VariableOfFRP.Type;
            dataFRP.PartialCoef = VariableOfFRP.PartialCoef;
            // The strip count comes from VariableOfResult but is stored inside the FRP object.
            dataFRP.NumberOfStrips = VariableOfResult.NumberOfStrips;
        }
        public void SaveDataBendingMoment()
        {
            dataBendingMoment.MomentO = VariableOfBendingMoment.MomentO;
            dataBendingMoment.MomentDeadLoad = VariableOfBendingMoment.MomentDeadLoad;
            dataBendingMoment.MomentLiveLoad = VariableOfBendingMoment.MomentLiveLoad;
            dataBendingMoment.MomentService = VariableOfBendingMoment.MomentService;
            dataBendingMoment.MomentUnstrengthenedLimit = VariableOfBendingMoment.MomentUnstrengthenedLimit;
            dataBendingMoment.MomentRD = VariableOfBendingMoment.MomentRD;
        }
        public void SaveDataConcrete()
        {
            dataConcrete.Class = VariableOfConc.Class;
            dataConcrete.CreepCoef = VariableOfConc.CreepCoef;
            dataConcrete.PartialCoef = VariableOfConc.PartialCoef;
        }
        public void SaveDataSteel()
        {
            dataSteel.Es = VariableOfSteel.Es;
            dataSteel.fyk = VariableOfSteel.fyk;
            dataSteel.PartialCoef = VariableOfSteel.PartialCoef;
            // The top and bottom flags are stored with their three values each, even when a flag
            // is false.
            dataSteel.CheckAreaTopSteel = VariableOfSteel.checkAreaTopSteel;
            dataSteel.fiTop = VariableOfSteel.fiTop;
            dataSteel.fiDistTop = VariableOfSteel.fiDistTop;
            dataSteel.d2 = VariableOfSteel.d2;
            dataSteel.CheckAreaBottomSteel = VariableOfSteel.checkAreaBottomSteel;
            dataSteel.fiBottom = VariableOfSteel.fiBottom;
            dataSteel.fiDistBottom = VariableOfSteel.fiDistBottom;
            dataSteel.d1 = VariableOfSteel.d1;
        }
        public void SaveDataDrawing()
        {
            dataDrawing.SectionOfMember = VariableOfDrawing.SectionOfMember;
            dataDrawing.DistBetBeam = VariableOfDrawing.DistBetBeam;
            dataDrawing.LengthSlab = VariableOfDrawing.LengthSlab;
            dataDrawing.WidthBeamA = VariableOfDrawing.WidthBeamA;
            dataDrawing.DepthBeamA = VariableOfDrawing.DepthBeamA;
            dataDrawing.WidthBeamB = VariableOfDrawing.WidthBeamB;
            dataDrawing.DepthBeamB = VariableOfDrawing.DepthBeamB;
        }
    }
}
