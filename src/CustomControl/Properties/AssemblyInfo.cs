using System.Windows;

// The default styles of RadiusTextBox and ScrollSliderBar are in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
