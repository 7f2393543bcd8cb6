using System.Collections.ObjectModel;
using Autodesk.Revit.DB;
using TorraBex.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using TorraBex.Revit.FramingDimensioning.DataAccess.Repositories;
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>The view model of the collapsible window that dimensions while it stays open.</summary>
    public class AsyncMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dialog that selects a dimensioning configuration.</summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dimensioning configuration settings dialog.</summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// The view model of the dimension configuration dialog: the rule the elements are dimensioned by. The
    /// window calls Load once it is shown.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        private readonly DimensionTypesRepository _dimensionTypesRepository;

        public DimensionConfigurationMainViewModel(DimensionTypesRepository dimensionTypesRepository)
        {
            _dimensionTypesRepository = dimensionTypesRepository;
            OkCommand = new RelayCommand(p => CloseView(true));
        }

        public ElementMeasureRule Rule { get; } = new ElementMeasureRule();

        public ObservableCollection<DimensionTypeInfo> DimensionTypes { get; } = new ObservableCollection<DimensionTypeInfo>();

        public RelayCommand OkCommand { get; }

        public virtual void Load()
        {
            foreach (DimensionType dimensionType in _dimensionTypesRepository.GetDimensionTypes())
                DimensionTypes.Add(new DimensionTypeInfo { Id = dimensionType.Id.Value, Name = dimensionType.Name });
        }
    }
}
