// Namespaces that the compiled views import and that hold no types of their own.
namespace ElnoTix.Entities { }
namespace ElnoTix.Shared { }
namespace ElnoTix.ViewModels { }
namespace ElnoTix.BusinessObjects { }
