/*
 * Checks the name-based view lookup with probe view models in a ViewModels.Sub namespace, where
 * only one of them has a matching view in Views.Sub.
 */
using LocatorProbe.ViewModels.Sub;
using Cyrono.Wpf.Framework.Services;
using Cyrono.Wpf.Framework.ViewModel;
using Xunit;

namespace LocatorProbe.ViewModels.Sub
{
    public class ProbeViewModel : UniversalNotifyPropertyChangedBase { }

    public class OhneViewViewModel : ProbeViewModel { }
}

namespace LocatorProbe.Views.Sub
{
    public class ProbeView { }
}

namespace Cyrono.Enc.Tests
{
    public class DialogServicesTests
    {
        [Fact]
        public void Locator_finds_the_view_in_the_same_sub_namespace_or_null()
        {
            var locator = new NamingConventionDialogTypeLocator();

            Assert.Equal(typeof(LocatorProbe.Views.Sub.ProbeView), locator.Locate(new ProbeViewModel()));
            // This maps to Views.Sub.OhneViewView, which no type declares, so Locate returns null.
            Assert.Null(locator.Locate(new OhneViewViewModel()));
        }
    }
}
