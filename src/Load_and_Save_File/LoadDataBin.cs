/*
 * Reads a saved project back into the program's static variable classes. DataBin nests one
 * serializable class per group of settings, and LoadDataBin holds one instance of each. It fills
 * them by deserializing eight objects in a fixed sequence from a single file. Only after all eight
 * are read does it copy them field by field into the globals. A binder limits the file's types to
 * those nested in DataBin, and SaveDataBin writes the same eight classes in the same sequence, so
 * the two must change together.
 */
using FRP_Slab.Variables;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;

namespace FRP_Slab.Load_and_Save_File
{
    /// <summary>
    /// DataBin is only a container whose nested classes carry plain values with no logic. The load
    /// binder accepts exactly the types declared directly inside it, so a new group must be nested
    /// here to be loadable.
    /// </summary>
    public class DataBin
    {
        /// <summary>
        /// [Serializable] lets BinaryFormatter write and read the class. It stores the private
        /// backing fields below by name, so renaming, adding or removing one makes older saved
        /// files fail to load, which LoadData reports as false.
        /// </summary>
        [Serializable]
        public class Information
        {
            private string _Project;
            private string _Company;
            private string _Name;
            private string _Member;
            private string _Date;
            /// <summary>
            /// NameSection is the value the export dialog shows in its remark box.
            /// </summary>
            private string _NameSection;

            public string Project { get { return _Project; } set { _Project = value; } }
            public string Company { get { return _Company; } set { _Company = value; } }
            public string Name { get { return _Name; } set { _Name = value; } }
            public string Member { get { return _Member; } set { _Member = value; } }
            public string Date { get { return _Date; } set { _Date = value; } }
            public string NameSection { get { return _NameSection; } set { _NameSection = value; } }
        }
        /// <summary>
        /// Standard holds the text that the export dialog compares with "TR 55" and "ACI 440" to
        /// pick which report to build.
        /// </summary>
        [Serializable]
        public class DesignCode
        {
            private string _Standard;

            public string Standard { get { return _Standard; } set { _Standard = value; } }
        }
        /// <summary>
        /// NumberOfStrips travels with the FRP group in the file, but it is loaded into
        /// VariableOfResult, not VariableOfFRP.
        /// </summary>
        [Serializable]
        public class FRP
        {
            private string _Type;
            private double _PartialCoef;
            private double _NumberOfStrips;

            public string Type { get { return _Type; } set { _Type = value; } }
            public double PartialCoef { get { return _PartialCoef; } set { _PartialCoef = value; } }
            public double NumberOfStrips { get { return _NumberOfStrips; } set { _NumberOfStrips = value; } }
        }
        [Serializable]
        public class CrossSectionGeometry
        {
            private double _SlabWidth;
            private double _SlabHeight;

            public double SlabWidth { get { return _SlabWidth; } set { _SlabWidth = value; } }
            public double SlabHeight { get { return _SlabHeight; } set { _SlabHeight = value; } }
        }
        [Serializable]
        public class Concrete
        {
            private string _Class;
            private double _CreepCoef;
            private double _PartialCoef;

            public string Class { get { return _Class; } set { _Class = value; } }
            public double CreepCoef { get { return _CreepCoef; } set { _CreepCoef = value; } }
            public double PartialCoef { get { return _PartialCoef; } set { _PartialCoef = value; } }
        }
        [Serializable]
        public class BendingMoment
        {
            private double _MomentO;
            private double _MomentRD;
            private double _MomentDeadLoad;
            private double _MomentLiveLoad;
            private double _MomentService;
            private double _MomentUnstrengthenedLimit;

            public double MomentO { get { return _MomentO; } set { _MomentO = value; } }
            public double MomentRD { get { return _MomentRD; } set { _MomentRD = value; } }
            public double MomentDeadLoad { get { return _MomentDeadLoad; } set { _MomentDeadLoad = value; } }
            public double MomentLiveLoad { get { return _MomentLiveLoad; } set { _MomentLiveLoad = value; } }
            public double MomentService { get { return _MomentService; } set { _MomentService = value; } }
            public double MomentUnstrengthenedLimit { get { return _MomentUnstrengthenedLimit; } set { _MomentUnstrengthenedLimit = value; } }
        }
        /// <summary>
        /// Top and bottom reinforcement each carry a flag plus three values (fiTop, fiDistTop, d2
        /// and fiBottom, fiDistBottom, d1). All of them are saved and loaded as they stand,
        /// whatever the flags hold.
        /// </summary>
        [Serializable]
        public class Steel
        {
            private double _Es;
            private double _fyk;
            private double _PartialCoef;
            private bool _checkAreaTopSteel;
            private double _fiTop;
            private double _fiDistTop;
            private double _d2;
            private bool _checkAreaBottomSteel;
            private double _fiBottom;
            private double _fiDistBottom;
            private double _d1;


            public double Es { get { return _Es; } set { _Es = value; } }
            public double fyk { get { return _fyk; } set { _fyk = value; } }
            public double PartialCoef { get { return _PartialCoef; } set { _PartialCoef = value; } }
            public bool CheckAreaTopSteel { get { return _checkAreaTopSteel; } set { _checkAreaTopSteel = value; } }
            public double fiTop { get { return _fiTop; } set { _fiTop = value; } }
            public double fiDistTop { get { return _fiDistTop; } set { _fiDistTop = value; } }
            public double d2 { get { return _d2; } set { _d2 = value; } }
            public bool CheckAreaBottomSteel { get { return _checkAreaBottomSteel; } set { _checkAreaBottomSteel = value; } }
            public double fiBottom { get { return _fiBottom; } set { _fiBottom = value; } }
            public double fiDistBottom { get { return _fiDistBottom; } set { _fiDistBottom = value; } }
            public double d1 { get { return _d1; } set { _d1 = value; } }
        }
        /// <summary>
        /// SectionOfMember is the only text value here; the six doubles are copied into
        /// VariableOfDrawing unchanged.
        /// </summary>
        [Serializable]
        public class Drawing
        {
            private string _SectionOfMember;
            private double _DistBetBeam;
            private double _LengthSlab;
            private double _WidthBeamA;
            private double _DepthBeamA;
            private double _WidthBeamB;
            private double _DepthBeamB;

            public string SectionOfMember { get { return _SectionOfMember; } set { _SectionOfMember = value; } }
            public double DistBetBeam { get { return _DistBetBeam; } set { _DistBetBeam = value; } }
            public double LengthSlab { get { return _LengthSlab; } set { _LengthSlab = value; } }
            public double WidthBeamA { get { return _WidthBeamA; } set { _WidthBeamA = value; } }
            public double DepthBeamA { get { return _DepthBeamA; } set { _DepthBeamA = value; } }
            public double WidthBeamB { get { return _WidthBeamB; } set { _WidthBeamB = value; } }
            public double DepthBeamB { get { return _DepthBeamB; } set { _DepthBeamB = value; } }
        }
    }

    /// <summary>
    /// One instance serves one load. Its public fields start as fresh objects with null strings and
    /// zero numbers, so calling a LoadDataX method before a successful LoadData copies those
    /// defaults into the globals.
    /// </summary>
    class LoadDataBin
    {
        /// <summary>
        /// These fields are replaced one by one while reading. If reading fails part-way, the
        /// earlier ones already hold the file's values and the later ones keep their previous
        /// objects, while the globals stay as they were.
        /// </summary>
        public DataBin.Information dataInformation = new DataBin.Information();
        public DataBin.DesignCode dataDesignCode = new DataBin.DesignCode();
        public DataBin.CrossSectionGeometry dataGeometry = new DataBin.CrossSectionGeometry();
        public DataBin.FRP dataFRP = new DataBin.FRP();
        public DataBin.BendingMoment dataBendingMoment = new DataBin.BendingMoment();
        public DataBin.Concrete dataConcrete = new DataBin.Concrete();
        public DataBin.Steel dataSteel = new DataBin.Steel();
        public DataBin.Drawing dataDrawing = new DataBin.Drawing();
        /// <summary>
        /// Load order must match the write order in SaveDataBin.SaveData exactly, because the
        /// objects sit one after another in the stream with no names or keys. Returns false, with
        /// the globals untouched, when the file cannot be read.
        /// </summary>
        public bool LoadData(string FilePath)
        {
            // Create instance of FileStream
            try
            {
                // A missing, locked or unreadable file, or one that is not a project file, throws
                // here and is caught below.
                using (Stream openFileStream = new FileStream(FilePath, FileMode.Open))
                {
                    // Each Deserialize call reads exactly one object and leaves the stream just
                    // after it; nothing reads past the eighth object, so any bytes that follow it
                    // are ignored.
                    var deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder is consulted for the class types named in the file and decides
                    // which Type is built for each.
                    deserializer.Binder = new DataBinBinder();

                    // Each cast fails with InvalidCastException if the file's objects are in
                    // another order.
                    dataInformation = (DataBin.Information)deserializer.Deserialize(openFileStream);
                    dataDesignCode = (DataBin.DesignCode)deserializer.Deserialize(openFileStream);
                    dataGeometry = (DataBin.CrossSectionGeometry)deserializer.Deserialize(openFileStream);
                    dataFRP = (DataBin.FRP)deserializer.Deserialize(openFileStream);
                    dataBendingMoment = (DataBin.BendingMoment)deserializer.Deserialize(openFileStream);
                    dataConcrete = (DataBin.Concrete)deserializer.Deserialize(openFileStream);
                    dataSteel = (DataBin.Steel)deserializer.Deserialize(openFileStream);
                    dataDrawing = (DataBin.Drawing)deserializer.Deserialize(openFileStream);

                }
                
            }
            catch (Exception)
            {
                // Every exception ends here, the binder's SerializationException and I/O errors
                // alike, and the caller sees only false.
                return false;
            }
            // Copying into the globals starts only after the using block has closed the file with
            // all eight objects read.
            LoadDataInformation();
            LoadDataDesignCode();
            LoadDataGeometry();
            LoadDataFRP();
            LoadDataBendingMoment();
            LoadDataConcrete();
            LoadDataSteel();
            LoadDataDrawing();
            return true;
        }

        private class DataBinBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The assembly name recorded in the file is ignored; the type name is looked up
                // only in DataBin's own assembly.
                Type type = typeof(DataBin).Assembly.GetType(typeName);
                // A nested type's full name has the form "Namespace.DataBin+Information". Only
                // types whose declaring type is DataBin itself pass, so DataBin, LoadDataBin and
                // anything nested deeper are rejected, as is any name the assembly does not
                // contain.
                if (type == null || type.DeclaringType != typeof(DataBin))
                {
                    // The exception surfaces from Deserialize and is caught in LoadData, which
                    // then returns false.
                    throw new SerializationException("Unexpected type in file: " + typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// Each LoadDataX copies the current contents of one field into one static class without
        /// any checks, nulls included. They are public, so a single group can be re-applied on its
        /// own.
        /// </summary>
        public void LoadDataInformation()
        {
            VariableOfInformation.Project = this.dataInformation.Project;
            VariableOfInformation.Company = this.dataInformation.Company;
            VariableOfInformation.Name = this.dataInformation.Name;
            VariableOfInformation.Member = this.dataInformation.Member;
            VariableOfInformation.NameSection = this.dataInformation.NameSection;
            // Date is restored here, though the export dialog shows the time it was opened rather
            // than this value.
            VariableOfInformation.Date = this.dataInformation.Date;
        }
        public void LoadDataDesignCode()
        {
            VariableOfDesignCode.Standard = this.dataDesignCode.Standard;
        }
        public void LoadDataGeometry()
        {
            VariableOfCrossSectionGeometry.SlabWidth = this.dataGeometry.SlabWidth;
            VariableOfCrossSectionGeometry.SlabHeight = this.dataGeometry.SlabHeight;
        }
        public void LoadDataFRP()
        {
            VariableOfFRP.Type = this.dataFRP.Type;
            VariableOfFRP.PartialCoef = this.dataFRP.PartialCoef;
            // The strip count is filed with the FRP group but belongs to VariableOfResult.
            VariableOfResult.NumberOfStrips = this.dataFRP.NumberOfStrips;
        }
        public void LoadDataBendingMoment()
        {
            VariableOfBendingMoment.MomentO = this.dataBendingMoment.MomentO;
            VariableOfBendingMoment.MomentDeadLoad = this.dataBendingMoment.MomentDeadLoad;
            VariableOfBendingMoment.MomentLiveLoad = this.dataBendingMoment.MomentLiveLoad;
            VariableOfBendingMoment.MomentService = this.dataBendingMoment.MomentService;
            VariableOfBendingMoment.MomentUnstrengthenedLimit = this.dataBendingMoment.MomentUnstrengthenedLimit;
            VariableOfBendingMoment.MomentRD = this.dataBendingMoment.MomentRD;
        }
        public void LoadDataConcrete()
        {
            VariableOfConc.Class = this.dataConcrete.Class;
            VariableOfConc.CreepCoef = this.dataConcrete.CreepCoef;
            VariableOfConc.PartialCoef = this.dataConcrete.PartialCoef;
        }
        public void LoadDataSteel()
        {
            VariableOfSteel.Es = this.dataSteel.Es;
            VariableOfSteel.fyk = this.dataSteel.fyk;
            VariableOfSteel.PartialCoef = this.dataSteel.PartialCoef;
            VariableOfSteel.checkAreaTopSteel = this.dataSteel.CheckAreaTopSteel;
            VariableOfSteel.fiTop = this.dataSteel.fiTop;
            VariableOfSteel.fiDistTop = this.dataSteel.fiDistTop;
            VariableOfSteel.d2 = this.dataSteel.d2;
            VariableOfSteel.checkAreaBottomSteel = this.dataSteel.CheckAreaBottomSteel;
            VariableOfSteel.fiBottom = this.dataSteel.fiBottom;
            VariableOfSteel.fiDistBottom = this.dataSteel.fiDistBottom;
            VariableOfSteel.d1 = this.dataSteel.d1;
        }
        public void LoadDataDrawing()
        {
            VariableOfDrawing.SectionOfMember = this.dataDrawing.SectionOfMember;
            VariableOfDrawing.DistBetBeam = this.dataDrawing.DistBetBeam;
            VariableOfDrawing.LengthSlab = this.dataDrawing.LengthSlab;
            VariableOfDrawing.WidthBeamA = this.dataDrawing.WidthBeamA;
            VariableOfDrawing.DepthBeamA = this.dataDrawing.DepthBeamA;
            VariableOfDrawing.WidthBeamB = this.dataDrawing.WidthBeamB;
            VariableOfDrawing.DepthBeamB = this.dataDrawing.DepthBeamB;
        }
    }
}
