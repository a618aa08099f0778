// 枚举的全局别名（界面各文件不经 using 直接使用这些名字）：
// EnumConditionModel（IPLV/NPLV/负荷线的制冷/制热）与后端 ALRITRA.Enums.WorkingConditionModel 是同一类型，
// EnumCoolingWorkingConditionModel / EnumHeatingWorkingConditionModel（制冷/制热水侧工况模式）与
// ALRITRA.Enums.WatersideHeatExchangerWorkingConditionModel 是同一类型（界面直接与后端枚举互相赋值、比较）；
// ParallelSelectionMode（并联选型的自动/指定）是 ALRITRA.Enums.SelectionMode（赋给 ParallelSelectionDto.SelectionMode）；
// 负荷线与选型依据的枚举定义在 AirCooledProductSelectSystem.Enums，没有引用该命名空间的文件也按简单名使用。
global using EnumConditionModel = ALRITRA.Enums.WorkingConditionModel;
global using EnumCoolingWorkingConditionModel = ALRITRA.Enums.WatersideHeatExchangerWorkingConditionModel;
global using EnumHeatingWorkingConditionModel = ALRITRA.Enums.WatersideHeatExchangerWorkingConditionModel;
global using EnumConsAssiSelection = AirCooledProductSelectSystem.Enums.EnumConsAssiSelection;
global using EnumLoadSetting = AirCooledProductSelectSystem.Enums.EnumLoadSetting;
global using EnumSelectionCriteria = AirCooledProductSelectSystem.Enums.EnumSelectionCriteria;
global using ParallelSelectionMode = ALRITRA.Enums.SelectionMode;
