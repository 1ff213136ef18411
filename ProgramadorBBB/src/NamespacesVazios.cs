// Namespaces that files import but of which no member is used anywhere.
namespace VncSharp { }
namespace EmuladoresNew { }
namespace TortetoMensagens { }
namespace VelviNo { }
namespace GrupoFocal.Class { }
namespace ClassSql { }
namespace ClassConvert { }
namespace ConvertParaJson { }
namespace RegrasNegocio { }
namespace ClsApiImagem { }
