// Stand-in for the Silverlight plug-in's namespaces that src/ names in using directives and of which it
// uses nothing: each is declared empty here so that those directives compile.
namespace System.Windows.Automation { }
namespace System.Windows.Automation.Peers { }
namespace System.Windows.Automation.Provider { }
namespace System.Windows.Controls.Primitives { }
namespace System.Windows.Documents { }
namespace System.Windows.Ink { }
namespace System.Windows.Interop { }
namespace System.Windows.Media.Animation { }
namespace System.Windows.Resources { }
