// 功能开放表的行（sysOpen 表）的旧名，与 SysOpenRef 为同一类型
global using SYS_FUNCTION_OPEN_GRID_INFO = SysOpenRef;
