/*
 * Fills a Word report from the shared static input and result values. Constructing the class
 * creates a PrintWord on the template that sits in a Template folder beside the running assembly.
 * ExportContent then writes one value at a time into numbered tables, grouped by the NumberTable
 * enum. Every value is read from the Variables classes, so those must be filled before
 * ExportContent runs; otherwise the report shows their defaults, which are 0 for numbers and null
 * for strings.
 */
using FRP_Slab.Export_Word;
using FRP_Slab.Variables;
using System;
using System.IO;
using System.Reflection;

namespace FRP_Slab.Solutions.StandardTR55
{
    class ExportReportTR55
    {
        /// <summary>
        /// This is a field initializer, so the template path is resolved and PrintWord is built as
        /// soon as ExportReportTR55 is constructed, before any content is written. The path joins
        /// the assembly's folder with a forward-slash relative path, giving "&lt;assembly
        /// folder&gt;/Template/ExportReport.dotx".
        /// </summary>
        public PrintWord printWord = new PrintWord(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "/Template/ExportReport.dotx", true);

        #region 列挙型
        /// <summary>
        /// Each member's integer value is passed as the table argument to WriteTableValue. The
        /// numbers run from 3 to 13 without gaps, and nothing here checks them against the tables
        /// in the template.
        /// </summary>
        private enum NumberTable
        {
            Geometry = 3,
            Concrete = 4,
            Steel = 5,
            ReductionFactor = 6,
            PropertiesFRP = 7,
            GradeFRP = 8,
            ReductionFactorFRP = 9,
            MomentO = 10,
            MomentRD = 11,
            ResultFlexural = 12,
            ResultNumberFRP = 13
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Writes every report cell in a fixed order. Each value becomes text before it is written.
        /// Plain ToString() uses the current culture's default number format, while "f0" and "f2"
        /// round to zero or two decimals: an Asb of 392.7 becomes "393" and a moment of 12.346
        /// becomes "12.35".
        /// </summary>
        public void ExportContent()
        {
            //幾何寸法	
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabHeight.ToString(), (int)NumberTable.Geometry, 1, 4);
            // Within a group the third argument steps 1, 2, 3 and so on while the last argument
            // stays 4, so consecutive values go to the same position in successive entries of one
            // table.
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.Geometry, 2, 4);

            //コンクリート	 
            printWord.WriteTableValue(VariableOfConc.Class, (int)NumberTable.Concrete, 1, 4);
            printWord.WriteTableValue(VariableOfConc.fck.ToString(), (int)NumberTable.Concrete, 2, 4);
            printWord.WriteTableValue(VariableOfConc.fck.ToString(), (int)NumberTable.Concrete, 3, 4);
            printWord.WriteTableValue(VariableOfConc.fckcube.ToString(), (int)NumberTable.Concrete, 4, 4);

            //鉄筋
            printWord.WriteTableValue(VariableOfSteel.Es.ToString(), (int)NumberTable.Steel, 1, 4);
            printWord.WriteTableValue(VariableOfSteel.fyk.ToString(), (int)NumberTable.Steel, 2, 4);
            printWord.WriteTableValue(VariableOfSteel.fiBottom.ToString(), (int)NumberTable.Steel, 3, 4);
            printWord.WriteTableValue(VariableOfSteel.fiDistBottom.ToString(), (int)NumberTable.Steel, 4, 4);
            printWord.WriteTableValue(VariableOfSteel.Asb.ToString("f0"), (int)NumberTable.Steel, 5, 4);

            //材料係数	
            printWord.WriteTableValue(VariableOfConc.PartialCoef.ToString(), (int)NumberTable.ReductionFactor, 1, 4);
            printWord.WriteTableValue(VariableOfSteel.PartialCoef.ToString(), (int)NumberTable.ReductionFactor, 2, 4);

            //炭素繊維の特性値	
            printWord.WriteTableValue(VariableOfFRP.Type, (int)NumberTable.PropertiesFRP, 1, 4);
            printWord.WriteTableValue(VariableOfFRP.TensileModulus.ToString(), (int)NumberTable.PropertiesFRP, 2, 4);
            printWord.WriteTableValue(VariableOfFRP.TensileStrength.ToString(), (int)NumberTable.PropertiesFRP, 3, 4);
            printWord.WriteTableValue(VariableOfFRP.Density.ToString(), (int)NumberTable.PropertiesFRP, 4, 4);
            printWord.WriteTableValue(VariableOfFRP.ElongationAtBreak.ToString(), (int)NumberTable.PropertiesFRP, 5, 4);

            //炭素繊維ストリップ	
            printWord.WriteTableValue(VariableOfFRP.Thickness.ToString(), (int)NumberTable.GradeFRP, 1, 4);
            printWord.WriteTableValue(VariableOfFRP.Width.ToString(), (int)NumberTable.GradeFRP, 2, 4);
            printWord.WriteTableValue(VariableOfFRP.CrossSectionalA.ToString(), (int)NumberTable.GradeFRP, 3, 4);
            printWord.WriteTableValue(VariableOfFRP.RollLength.ToString(), (int)NumberTable.GradeFRP, 4, 4);

            //材料係数	
            printWord.WriteTableValue(VariableOfFRP.PartialCoef.ToString(), (int)NumberTable.ReductionFactorFRP, 1, 4);

            //荷重モーメント
            printWord.WriteTableValue(VariableOfBendingMoment.MomentO.ToString("f2"), (int)NumberTable.MomentO, 1, 4);
            // MomentO and MomentRD each get a single-entry table here and are written again into
            // ResultFlexural below, so each value appears twice in the report.
            printWord.WriteTableValue(VariableOfBendingMoment.MomentRD.ToString("f2"), (int)NumberTable.MomentRD, 1, 4);

            //設計用曲げモーメント
            printWord.WriteTableValue(VariableOfBendingMoment.MomentO.ToString("f2"), (int)NumberTable.ResultFlexural, 2, 4);
            printWord.WriteTableValue(VariableOfBendingMoment.MomentRD.ToString("f2"), (int)NumberTable.ResultFlexural, 3, 4);
            printWord.WriteTableValue(VariableOfResult.Mrb.ToString("f2"), (int)NumberTable.ResultFlexural, 4, 4);
            // CaseDesign and MomentDesign are already strings and are written unformatted with 1
            // as the last argument. MomentDesign shares third argument 6 with Mrq, which goes to
            // position 4.
            printWord.WriteTableValue(VariableOfResult.CaseDesign, (int)NumberTable.ResultFlexural, 5, 1);
            printWord.WriteTableValue(VariableOfResult.MomentDesign, (int)NumberTable.ResultFlexural, 6, 1);
            printWord.WriteTableValue(VariableOfResult.Mrq.ToString("f2"), (int)NumberTable.ResultFlexural, 6, 4);
            printWord.WriteTableValue(VariableOfResult.Afrq.ToString("f0"), (int)NumberTable.ResultFlexural, 7, 4);

            //結論
            printWord.WriteTableValue(VariableOfResult.NumberOfStrips.ToString(), (int)NumberTable.ResultNumberFRP, 2, 4);
            printWord.WriteTableValue(VariableOfResult.Aftotal.ToString("f0"), (int)NumberTable.ResultNumberFRP, 3, 4);
            printWord.WriteTableValue(VariableOfResult.Map.ToString("f2"), (int)NumberTable.ResultNumberFRP, 4, 4);
            // Several values share third argument 5 and are spread over positions 2, 4, 6, 11 and
            // 16 of ResultNumberFRP. That entry combines strip count, FRP type, slab width, total
            // area and Map.
            printWord.WriteTableValue(VariableOfResult.NumberOfStrips.ToString(), (int)NumberTable.ResultNumberFRP, 5, 2);
            printWord.WriteTableValue(VariableOfFRP.Type, (int)NumberTable.ResultNumberFRP, 5, 4);
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.ResultNumberFRP, 5, 6);
            printWord.WriteTableValue(VariableOfCrossSectionGeometry.SlabWidth.ToString(), (int)NumberTable.ResultNumberFRP, 5, 6);
            printWord.WriteTableValue(VariableOfResult.Aftotal.ToString("f0"), (int)NumberTable.ResultNumberFRP, 5, 11);
            printWord.WriteTableValue(VariableOfResult.Map.ToString("f2"), (int)NumberTable.ResultNumberFRP, 5, 16);
        }
        #endregion
    }
}
