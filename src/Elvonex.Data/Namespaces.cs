// 首次提交的文件只 using 而未用到其中任何类型的 Elvonex 命名空间
namespace Elvonex.Georgia.Services.KlE0007 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Georgia.Services.KlPa010 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Georgia.Services.KlPa021 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Georgia.Services.KlPa056 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Georgia.Services.KlPa101 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Georgia.Services.KlPa142 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Georgia.Services.KlPa146 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Georgia.Services.KlPm026 { internal static class NamespacePlaceholder { } }
namespace Elvonex.Logic { internal static class NamespacePlaceholder { } }
namespace Elvonex.Ctrls { internal static class NamespacePlaceholder { } }
namespace Elvonex.Ctrls.GridCtrls { internal static class NamespacePlaceholder { } }
