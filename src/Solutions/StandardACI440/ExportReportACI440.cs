using FRP_Slab.Export_Word;
using FRP_Slab.Variables;
using System.IO;
using System.Reflection;

namespace FRP_Slab.Solutions.StandardACI440
{
    /// <summary>
    /// Writes the inputs and results of the ACI 440 solution into numbered tables of a Word
    /// template; it reads shared static variables and the shared solution instance, so those must
    /// be computed before ExportContent runs.
    /// </summary>
    internal class ExportReportACI440
    {
        /// <summary>
        /// Values are table indexes in the template document, not the table numbers printed in the
        /// report headings (Geometry = 3 fills "table 02"); they must follow the template's table
        /// order.
        /// </summary>
        enum NumberTable
        {
            Geometry = 3,
            Concrete = 4,
            Steel = 5,
            PropertiesFRP = 6,
            GradeFRP = 7,
            ReductionFactorFRP = 8,
            CorrespondingMoment = 9,
            ResultCorrespondingMoment = 10,
            ResultOfCalculation = 11,
            ResultNumberFRP = 12
        };

        // Tạo thể hiện mới để chức năng xuất report công thức tính toán
        public PrintWord printWord = new PrintWord(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/Template/ExportReport(ACI440).dotx", true);

        
        // Thể hiện dùng chung của lớp SolutionStandardACI440
        private SolutionStandardACI440 StanACI440 = SolutionStandardACI440.StanACI440;

        /// <summary>
        /// Every cell is addressed as (table, row, column), so moving a row or column in the
        /// template shifts every call that targets that table.
        /// </summary>
        public void ExportContent()
        {

            #region Ghi đặc trưng hình học tiết diện vào bảng 02 trên bản Report

            // Geometry values go in unformatted, so they carry whatever decimals the double holds.
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabHeight.ToString(), (int)NumberTable.Geometry, 1, 4);// Chiều cao sàn
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.Geometry, 2, 4);// Chiều rộng sàn

            #endregion

            #region Ghi đặc trưng hình học tiết diện vào bảng 03 trên bản Report

            printWord.WriteTableValue(VariableOfConc.Class, (int)NumberTable.Concrete, 1, 4);// Ghi giá trị Class vào bảng 03
            printWord.WriteTableValue(VariableOfConc.fck.ToString(), (int)NumberTable.Concrete, 2, 4);// Ghi giá trị fck vào bảng 03
            // Rows 2 and 3 of the concrete table both receive fck.
            printWord.WriteTableValue(VariableOfConc.fck.ToString(), (int)NumberTable.Concrete, 3, 4);// Ghi giá trị fck vào bảng 03
            printWord.WriteTableValue(VariableOfConc.fckcube.ToString(), (int)NumberTable.Concrete, 4, 4);// Ghi giá trị fckcube vào bảng 03
            #endregion

            #region Ghi đặc trưng hình học tiết diện vào bảng 04 trên bản Report

            printWord.WriteTableValue(VariableOfSteel.Es.ToString(), (int)NumberTable.Steel, 1, 4);// Ghi giá trị Es vào bảng 04
            printWord.WriteTableValue(VariableOfSteel.fyk.ToString(), (int)NumberTable.Steel, 2, 4);// Ghi giá trị fyk vào bảng 04
            printWord.WriteTableValue(VariableOfSteel.fiBottom.ToString(), (int)NumberTable.Steel, 3, 4);//fi
            printWord.WriteTableValue(VariableOfSteel.fiDistBottom.ToString(), (int)NumberTable.Steel, 4, 4);//khoang cach thanh thep
            // Steel area is rounded to whole mm2 with "f0" before writing.
            printWord.WriteTableValue(VariableOfSteel.Asb.ToString("f0"), (int)NumberTable.Steel, 5, 4);//dien tich thep

            #endregion

            #region Ghi đặc trưng hình học tiết diện vào bảng 05 trên bản Report

            printWord.WriteTableValue(VariableOfFRP.Type, (int)NumberTable.PropertiesFRP, 1, 4); //Vị trí hàng loại FRP
            printWord.WriteTableValue(VariableOfFRP.TensileModulus.ToString(), (int)NumberTable.PropertiesFRP, 2, 4); //Vị trí hàng mô đun kéo
            printWord.WriteTableValue(VariableOfFRP.TensileStrength.ToString(), (int)NumberTable.PropertiesFRP, 3, 4); //Vị trí hàng cường độ kéo
            printWord.WriteTableValue(VariableOfFRP.Density.ToString(), (int)NumberTable.PropertiesFRP, 4, 4); //Vị trí hàng khối lượng riêng
            printWord.WriteTableValue(VariableOfFRP.ElongationAtBreak.ToString(), (int)NumberTable.PropertiesFRP, 5, 4); //Vị trí hàng độ giãn dài khi đứt

            #endregion

            #region Ghi đặc trưng hình học tiết diện vào bảng 06 trên bản Report

            printWord.WriteTableValue(VariableOfFRP.Thickness.ToString(), (int)NumberTable.GradeFRP, 1, 4); //Vị trí hàng chiều dày FRP
            printWord.WriteTableValue(VariableOfFRP.Width.ToString(), (int)NumberTable.GradeFRP, 2, 4); //Vị trí hàng chiều rộng FRP
            printWord.WriteTableValue(VariableOfFRP.CrossSectionalA.ToString(), (int)NumberTable.GradeFRP, 3, 4); //Vị trí hàng diện tích tiết diện FRP
            printWord.WriteTableValue(VariableOfFRP.RollLength.ToString(), (int)NumberTable.GradeFRP, 4, 4); //Vị trí hàng chiều dài cuộn FRP

            #endregion

            #region Ghi đặc trưng hình học tiết diện vào bảng 07 trên bản Report

            // Moment cho trường hợp chưa tăng cường
            printWord.WriteTableValue(VariableOfBendingMoment.MomentO.ToString("f2"), (int)NumberTable.CorrespondingMoment, 1, 4);
            // The unstrengthened table starts at row 1, while the strengthened table below starts
            // at row 2 for the same six moments.
            printWord.WriteTableValue(VariableOfBendingMoment.MomentDeadLoad.ToString("f2"), (int)NumberTable.CorrespondingMoment, 2, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentLiveLoad.ToString("f2"), (int)NumberTable.CorrespondingMoment, 3, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentService.ToString("f2"), (int)NumberTable.CorrespondingMoment, 4, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentUnstrengthenedLimit.ToString("f2"), (int)NumberTable.CorrespondingMoment, 5, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentRD.ToString("f2"), (int)NumberTable.CorrespondingMoment, 6, 4);

            // Moment khi tăng cường
            printWord.WriteTableValue(VariableOfBendingMoment.MomentO.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 2, 4);
            // Same six moments as above, shifted down one row to match the layout of this table.
            printWord.WriteTableValue(VariableOfBendingMoment.MomentDeadLoad.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 3, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentLiveLoad.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 4, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentService.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 5, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentUnstrengthenedLimit.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 6, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentRD.ToString("f2"), (int)NumberTable.ResultCorrespondingMoment, 7, 4);

            #endregion

            #region Ghi kết quả cuối cùng vào bảng 08 trên bản Report

            // Check messages go into column 1 on every second row (3, 5, 7) of the results table.
            printWord.WriteTableValue(StanACI440.strbResultMn.ToString(), (int)NumberTable.ResultOfCalculation, 3, 1);//strbResultMn
            printWord.WriteTableValue(StanACI440.strbResultfss.ToString(), (int)NumberTable.ResultOfCalculation, 5, 1);//strbResultfss
            printWord.WriteTableValue(StanACI440.strbResultffs.ToString(), (int)NumberTable.ResultOfCalculation, 7, 1);//strbResultffs

            #endregion

            #region Ghi kết quả tính toán số lượng của dải FRP vào bảng 09 trên bản Report

            // Row 3 holds the total FRP area, rounded to whole mm2.
            printWord.WriteTableValue(VariableOfResult.NumberOfStrips.ToString(), (int)NumberTable.ResultNumberFRP, 2, 4);//Số lượng dải FRP
            printWord.WriteTableValue(StanACI440.TotalAreaFRP.ToString("f0"), (int)NumberTable.ResultNumberFRP, 3, 4);//Tổng diện tích FRP

            // Row 4 repeats the strip count in column 2 alongside the FRP type, strip length and
            // total area in the same row.
            printWord.WriteTableValue(VariableOfResult.NumberOfStrips.ToString(), (int)NumberTable.ResultNumberFRP, 4, 2);//Số lượng dải FRP
            printWord.WriteTableValue(VariableOfFRP.Type, (int)NumberTable.ResultNumberFRP, 4, 4);//Loại FRP
            // The strip length written here is the slab width.
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.ResultNumberFRP, 4, 6);//Chiều dài bó FRP
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.ResultNumberFRP, 4, 6);//Chiều dài bó FRP

            // Column 11 of row 4 repeats the rounded total FRP area from row 3.
            printWord.WriteTableValue(StanACI440.TotalAreaFRP.ToString("f0"), (int)NumberTable.ResultNumberFRP, 4, 11);//Tổng diện tích FRP

            #endregion
        }
    }
}
