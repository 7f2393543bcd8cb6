using System.Collections.Generic;
using TorraBex.CncUtils.FileName.Providers;
using TorraBex.CncUtils.Model.FileNamimg.Providers;
using TorraBex.CncWood.ExporterConfiguration;
using TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace TorraBex.CncWood.Service.Config
{
    /// <summary>The kind of host whose frames are exported.</summary>
    public enum ExportedHostType
    {
        Wall,
        Floor,
        Roof,
    }

    /// <summary>Makes the file-name and folder providers of a configuration once, and hands out the same ones after.</summary>
    public class FileNameAndFolderCachedProvider
    {
        private readonly CncType _cncType;
        private readonly Dictionary<FrameAnalyzerConfiguration, FileNameAndFolderProviders> _providers = new Dictionary<FrameAnalyzerConfiguration, FileNameAndFolderProviders>();

        public FileNameAndFolderCachedProvider(ExportedHostType exportedHostType, CncType cncType)
        {
            ExportedHostType = exportedHostType;
            _cncType = cncType;
        }

        public ExportedHostType ExportedHostType { get; }

        public FileNameAndFolderProviders Provide(FrameAnalyzerConfiguration config)
        {
            if (!_providers.TryGetValue(config, out FileNameAndFolderProviders providers))
            {
                string extension = _cncType == CncType.SpidaSawCSFormat ? ".txt" : ".btl";
                providers = new FileNameAndFolderProviders(new FileNameProviderByNameProvider(extension, new ElementNameProvider()), new FolderCreator(config.ExportConfig.ExportFolder));
                _providers[config] = providers;
            }

            return providers;
        }
    }

    public class FileNameAndFolderProviders
    {
        public FileNameAndFolderProviders(IFileNameProvider fileNameProvider, FolderCreator folderCreator)
        {
            FileNameProvider = fileNameProvider;
            FolderCreator = folderCreator;
        }

        public IFileNameProvider FileNameProvider { get; }
        public FolderCreator FolderCreator { get; }
    }

    /// <summary>Gives the folder the files go to. It is not made here: a configured folder that is gone is reported to the user.</summary>
    public class FolderCreator
    {
        private readonly string _folder;

        public FolderCreator(string folder)
        {
            _folder = folder;
        }

        public string Create() => _folder;
    }
}
