using System;
using System.Linq;
using FRP_Slab.Specifications.BuidSealStrip;
using FRP_Slab.Specifications.ConcreteClass;
using FRP_Slab.Variables;
using Xunit;

// The Variable* classes are static, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FRP_Slab.Tests
{
    /// <summary>
    /// Sets the Variable* inputs the way the main window does for a 1000 x 150 mm slab of C 30/37
    /// with 12 mm bottom bars at 150 mm (d1 25), fyk 500, Es 200, strip 1CF 512 and the TR 55
    /// factors, Mo 20 kNm.
    /// </summary>
    static class Inputs
    {
        public static void SetTR55Slab(double momentRD)
        {
            VariableOfDesignCode.Standard = "TR 55";
            VariableOfCrossSectionGeometry.SlabWidth = 1000;
            VariableOfCrossSectionGeometry.SlabHeight = 150;

            InputInformationOfConcrete concretes = new InputInformationOfConcrete();
            concretes.InputSpecificationOfConcrete();
            SpecificationOfConcrete concrete = concretes.listSpecificationOfConcrete.Single(c => c.strClassConcrete == "C 30/37");
            VariableOfConc.Class = concrete.strClassConcrete;
            VariableOfConc.fck = concrete.doufck;
            VariableOfConc.Ecm = concrete.douEcm;
            VariableOfConc.ecu2 = concrete.douecu2;
            VariableOfConc.CreepCoef = 2.5;
            VariableOfConc.PartialCoef = 1.5;

            InputInformationOfBS strips = new InputInformationOfBS();
            strips.InputSpecificationOfBS();
            SpecificationOfBS strip = strips.listSpecificationOfBS.Single(s => s.strTypeBS == "1CF 512");
            VariableOfFRP.Type = strip.strTypeBS;
            VariableOfFRP.TensileModulus = strip.douTensileModulus;
            VariableOfFRP.ElongationAtBreak = strip.douElongationAtBreak;
            VariableOfFRP.CrossSectionalA = strip.douCrossSectionalA;
            VariableOfFRP.PartialCoef = 1.54;

            VariableOfSteel.Es = 200;
            VariableOfSteel.fyk = 500;
            VariableOfSteel.PartialCoef = 1.15;
            VariableOfSteel.checkAreaBottomSteel = true;
            VariableOfSteel.fiBottom = 12;
            VariableOfSteel.fiDistBottom = 150;
            VariableOfSteel.d1 = 25;
            // MainWindow.AreaOfBottomSteel: bar area times width / spacing.
            VariableOfSteel.Asb = Math.Pow(12 / 2.0, 2) * Math.PI * (1000 / 150.0);
            VariableOfSteel.checkAreaTopSteel = false;
            VariableOfSteel.Ast = 0;
            VariableOfSteel.d2 = 0;

            VariableOfBendingMoment.MomentO = 20;
            VariableOfBendingMoment.MomentRD = momentRD;
        }
    }
}
