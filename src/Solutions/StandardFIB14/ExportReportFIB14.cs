using FRP_Slab.Export_Word;
using FRP_Slab.Variables;
using System;
using System.IO;
using System.Reflection;

namespace FRP_Slab.Solutions.StandardFIB14
{
    /// <summary>
    /// Fills the tables of the Word report template from the static input classes and the shared
    /// SolutionStandardFIB14 instance. The calculation must already have run, because nothing is
    /// computed here.
    /// </summary>
    class ExportReportFIB14
    {
        /// <summary>
        /// The template path is built from the executing assembly's folder, so the Template folder
        /// has to be deployed next to the executable.
        /// </summary>
        public PrintWord printWord = new PrintWord(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/Template/ExportReport(FIB14).dotx", true);
        /// <summary>
        /// This is the same shared instance the forms use, so strbResult and TotalAreaFRP reflect
        /// the last strip count passed to InputNumberStripFRP and Output.
        /// </summary>
        private SolutionStandardFIB14 StanFIB = SolutionStandardFIB14.StanFIB14;

        /// <summary>
        /// Each value is the index of a table in the template, starting at 3. Adding, removing or
        /// reordering tables in the template shifts these indexes and sends values to the wrong
        /// table.
        /// </summary>
        private enum NumberTable
        {
            /// <summary>
            /// Bảng kích thước dầm.
            /// </summary>
            Geometry = 3,
            /// <summary>
            /// Bảng cấp độ bền bê tông.
            /// </summary>
            Concrete = 4,
            /// <summary>
            /// Bảng đặc trưng của cốt thép thường.
            /// </summary>
            Steel = 5,
            /// <summary>
            /// Bảng các hệ số an toàn.
            /// </summary>
            ReductionFactor = 6,
            /// <summary>
            /// Bảng đặc trưng của tấm FRP.
            /// </summary>
            PropertiesFRP = 7,
            /// <summary>
            /// Bảng kích thước tấm FRP.
            /// </summary>
            GradeFRP = 8,
            /// <summary>
            /// Bảng các hệ số an toàn cho tấm FRP.
            /// </summary>
            ReductionFactorFRP = 9,
            /// <summary>
            /// Bảng hợp lực tác dụng, mômen tương ứng.
            /// </summary>
            CorrespondingMoment = 10,
            /// <summary>
            /// Bảng giá trị mômen tương ứng ở mỗi giai đoạn kiểm tra (tính toán).
            /// </summary>
            ResultCorrespondingMoment = 11,
            /// <summary>
            /// Bảng kết quả nếp tấm FRP.
            /// </summary>
            ResultOfCalculation = 12,
            /// <summary>
            /// Bảng tổng kết số nếp vải, diện tích tấm FRP, ...
            /// </summary>
            ResultNumberFRP = 13,
        }

        /// <summary>
        /// Each call passes the text, the table index from NumberTable, and two numbers that pick
        /// the cell in that table. Those numbers must follow the template's layout.
        /// </summary>
        public void ExportContent()
        {
            /// <summary>
            /// Bảng kích thước dầm
            /// </summary>
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabHeight.ToString(), (int)NumberTable.Geometry, 1, 4);
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.Geometry, 2, 4);

            /// <summary>
            /// Bảng cấp độ bền bê tông
            /// </summary>
            printWord.WriteTableValue(VariableOfConc.Class, (int)NumberTable.Concrete, 1, 4);
            printWord.WriteTableValue(VariableOfConc.fck.ToString(), (int)NumberTable.Concrete, 2, 4);
            printWord.WriteTableValue(VariableOfConc.fcm.ToString(), (int)NumberTable.Concrete, 3, 4);
            printWord.WriteTableValue(VariableOfConc.fckcube.ToString(), (int)NumberTable.Concrete, 4, 4);

            /// <summary>
            /// Bảng đặc trưng cốt thép
            /// </summary>
            printWord.WriteTableValue(VariableOfSteel.Es.ToString(), (int)NumberTable.Steel, 1, 4);
            printWord.WriteTableValue(VariableOfSteel.fyk.ToString(), (int)NumberTable.Steel, 2, 4);
            printWord.WriteTableValue(VariableOfSteel.fiBottom.ToString(), (int)NumberTable.Steel, 3, 4);
            printWord.WriteTableValue(VariableOfSteel.fiDistBottom.ToString(), (int)NumberTable.Steel, 4, 4);
            // Asb is rounded to a whole number, while the other steel values use default ToString
            // and print with every digit in the current culture.
            printWord.WriteTableValue(VariableOfSteel.Asb.ToString("f0"), (int)NumberTable.Steel, 5, 4);


            /// <summary>
            /// Bảng các hệ số an toàn
            /// </summary>
            printWord.WriteTableValue(VariableOfConc.PartialCoef.ToString(), (int)NumberTable.ReductionFactor, 1, 4);
            printWord.WriteTableValue(VariableOfSteel.PartialCoef.ToString(), (int)NumberTable.ReductionFactor, 2, 4);

            /// <summary>
            /// Bảng đặc trưng FRP
            /// </summary>
            printWord.WriteTableValue(VariableOfFRP.Type, (int)NumberTable.PropertiesFRP, 1, 4);
            printWord.WriteTableValue(VariableOfFRP.TensileModulus.ToString(), (int)NumberTable.PropertiesFRP, 2, 4);
            printWord.WriteTableValue(VariableOfFRP.TensileStrength.ToString(), (int)NumberTable.PropertiesFRP, 3, 4);
            printWord.WriteTableValue(VariableOfFRP.Density.ToString(), (int)NumberTable.PropertiesFRP, 4, 4);
            printWord.WriteTableValue(VariableOfFRP.ElongationAtBreak.ToString(), (int)NumberTable.PropertiesFRP, 5, 4);

            /// <summary>
            /// Bảng kích thước FRP
            /// </summary>
            printWord.WriteTableValue(VariableOfFRP.Thickness.ToString(), (int)NumberTable.GradeFRP, 1, 4);
            printWord.WriteTableValue(VariableOfFRP.Width.ToString(), (int)NumberTable.GradeFRP, 2, 4);
            printWord.WriteTableValue(VariableOfFRP.CrossSectionalA.ToString(), (int)NumberTable.GradeFRP, 3, 4);
            printWord.WriteTableValue(VariableOfFRP.RollLength.ToString(), (int)NumberTable.GradeFRP, 4, 4);

            /// <summary>
            /// Bảng các hệ số an toàn cho tấm FRP
            /// </summary>
            printWord.WriteTableValue(VariableOfFRP.PartialCoef.ToString(), (int)NumberTable.ReductionFactorFRP, 1, 4);

            /// <summary>
            /// Bảng mômen tương ứng.
            /// </summary>
            printWord.WriteTableValue(VariableOfBendingMoment.MomentO.ToString("f2"), (int)NumberTable.CorrespondingMoment, 1, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentDeadLoad.ToString("f2"), (int)NumberTable.CorrespondingMoment, 2, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentLiveLoad.ToString("f2"), (int)NumberTable.CorrespondingMoment, 3, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentService.ToString("f2"), (int)NumberTable.CorrespondingMoment, 4, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentUnstrengthenedLimit.ToString("f2"), (int)NumberTable.CorrespondingMoment, 5, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentRD.ToString("f2"), (int)NumberTable.CorrespondingMoment, 6, 4);

            /// <summary>
            /// Bảng giá trị tương ứng
            /// </summary>
            printWord.WriteTableValue(VariableOfBendingMoment.MomentO.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 2, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentDeadLoad.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 3, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentLiveLoad.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 4, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentService.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 5, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentUnstrengthenedLimit.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 6, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentRD.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 7, 4);

            /// <summary>
            /// Bảng kết quả
            /// </summary>
            printWord.WriteTableValue(StanFIB.strbResult.ToString(), (int)NumberTable.ResultOfCalculation, 3, 1);

            ///<summary>
            ///Bảng tổng kết số nếp FRP
            ///</summary>
            printWord.WriteTableValue(VariableOfResult.NumberOfStrips.ToString(), (int)NumberTable.ResultNumberFRP, 2, 4);
            printWord.WriteTableValue(StanFIB.TotalAreaFRP.ToString("f0"), (int)NumberTable.ResultNumberFRP, 3, 4);
            // Row 4 is filled across several columns (2, 4, 6, 11) and must match the merged cells
            // of that template row.
            printWord.WriteTableValue(VariableOfResult.NumberOfStrips.ToString(), (int)NumberTable.ResultNumberFRP, 4, 2);
            printWord.WriteTableValue(VariableOfFRP.Type, (int)NumberTable.ResultNumberFRP, 4, 4);
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.ResultNumberFRP, 4, 6);
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.ResultNumberFRP, 4, 6);
            printWord.WriteTableValue(StanFIB.TotalAreaFRP.ToString("f0"), (int)NumberTable.ResultNumberFRP, 4, 11);
        }

    }
}
