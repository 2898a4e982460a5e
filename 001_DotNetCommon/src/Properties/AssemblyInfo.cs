using System.Windows;

// 功能按钮的默认样式在 themes/generic.xaml
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
