/*
 * Fills the concrete catalogue and checks each class's E_cm against the power law of its mean
 * strength f_cm.
 */
using System;
using FRP_Slab.Specifications.ConcreteClass;
using Xunit;

namespace FRP_Slab.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void ConcreteModulusFollowsTheMeanStrength()
        {
            InputInformationOfConcrete concretes = new InputInformationOfConcrete();
            concretes.InputSpecificationOfConcrete();

            // E_cm = 22 (f_cm / 10)^0.3 GPa, rounded to a whole number: 33 for C 30/37 (f_cm 38).
            foreach (SpecificationOfConcrete concrete in concretes.listSpecificationOfConcrete)
                Assert.Equal(Math.Round(22 * Math.Pow(concrete.doufcm / 10, 0.3)), concrete.douEcm);
        }
    }
}
