// Anchors for namespaces that only using directives name; they hold no types of their own.
namespace T2EX { internal static class NamespaceAnchor { } }
namespace T2EX.T2ExDv { internal static class NamespaceAnchor { } }
namespace T2EX.TobitInterface.DatenModel { internal static class NamespaceAnchor { } }
namespace Pelranix.Components.Tobit.Contacts { internal static class NamespaceAnchor { } }
