// Stand-in: namespaces of the analyzer application's other assemblies that the library
// names only in using directives. Empty declarations, so that those directives resolve.
namespace Agilent.B1500.Common.Nls { }
namespace Agilent.B1500.ScopedModel { }
namespace Agilent.B1500.Test.Methods { }
namespace Elsys.Modules.GraphComposer { }
namespace Agilent.B1500.BasicTypes { }
namespace Agilent.B1500.Nls.Gui { }
namespace Agilent.B1500.DataModels.Services.TestMethods { }
namespace Agilent.B1500.InterOpModels.Applications.WorkSpace { }
namespace Agilent.B1500.UI.Framework { }
namespace Agilent.B1500.GUIModels.UTESTModels { }
namespace Agilent.B1500.Test.Methods.ServiceInterface { }
