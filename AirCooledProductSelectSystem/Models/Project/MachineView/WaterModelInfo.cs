/*
 * Decides whether the hydraulic module section is shown and builds one sub-info object per module
 * for it. The visibility getter requires selectionUnit with its BaseInfo and Functions, the
 * m_detail_slmk permission, the WaterpowerSystem function, and ObjHaveHydraulicModule on Machine
 * for a general system or on MachineA otherwise. WaterModelSubInfoDic builds its dictionary on
 * first read once selectionUnit is set: one entry for a general system and two otherwise. Each
 * entry copies EngineeringUnit, selectionUnit and selectionUnitDetail as they are at that moment.
 */
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    public class WaterModelInfo:MachineViewBase
    {
        public WaterModelInfo(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {

        }
        /// <summary>
        /// Its initial true value is never returned, because the getter assigns the field on every
        /// path before returning it.
        /// </summary>
        private bool _IsWaterModelVisibility = true;
        public bool IsWaterModelVisibility
        {
            get
            {
                if (this.selectionUnit == null || this.selectionUnit.BaseInfo == null || this.selectionUnit.BaseInfo.Functions == null)
                {
                    _IsWaterModelVisibility = false;
                    return _IsWaterModelVisibility;
                }
                // Starts as false and turns true only when every check below passes.
                _IsWaterModelVisibility = false;
                if (!Perminssion.CheckPermission(EnumPermission.m_detail_slmk))
                {
                    return _IsWaterModelVisibility;
                }
                // Other system flags check MachineA rather than Machine.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit!=null && this.selectionUnit.Machine!=null && this.selectionUnit.BaseInfo.Functions.Contains(ALRITRA.Enums.MachineFunction.WaterpowerSystem)
                       && this.selectionUnit.Machine.ObjHaveHydraulicModule)
                    {
                        _IsWaterModelVisibility = true;
                    }
                }
                else
                {
                    if (this.selectionUnit != null && this.selectionUnit.MachineA!=null && this.selectionUnit.BaseInfo.Functions.Contains(ALRITRA.Enums.MachineFunction.WaterpowerSystem)
                       && this.selectionUnit.MachineA.ObjHaveHydraulicModule)
                    {
                        _IsWaterModelVisibility = true;
                    }
                }
                return _IsWaterModelVisibility;
            }
        }

        /// <summary>
        /// Sub-infos take the language, unit converter and unit fields as they are at build time.
        /// Because the dictionary is not rebuilt once it has entries, later changes to
        /// selectionUnit here do not reach them.
        /// </summary>
        private void Initdata()
        {
            if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
            {
                this._WaterModelSubInfoDic = new Dictionary<ModuleFlag, WaterModelSubInfo>
                {
                    {
                        ModuleFlag.Module1,new WaterModelSubInfo(this._language,this._unitConvert,ModuleFlag.Module1)
                        {
                            EngineeringUnit=this.EngineeringUnit,
                            selectionUnit=this.selectionUnit,
                            selectionUnitDetail=this.selectionUnitDetail
                        }
                    }
                };
            }
            else
            {
                this._WaterModelSubInfoDic = new Dictionary<ModuleFlag, WaterModelSubInfo>
                {
                    {
                        ModuleFlag.Module1, new WaterModelSubInfo(this._language, this._unitConvert, ModuleFlag.Module1)
                        {EngineeringUnit=this.EngineeringUnit,
                            selectionUnit=this.selectionUnit,
                            selectionUnitDetail=this.selectionUnitDetail
                        }
                    },
                    {
                        ModuleFlag.Module2, new WaterModelSubInfo(this._language, this._unitConvert, ModuleFlag.Module2)
                        {EngineeringUnit=this.EngineeringUnit,
                            selectionUnit=this.selectionUnit,
                            selectionUnitDetail=this.selectionUnitDetail
                        }
                    }
                };
            }
        }

        private Dictionary<ModuleFlag, WaterModelSubInfo> _WaterModelSubInfoDic;
        public Dictionary<ModuleFlag, WaterModelSubInfo> WaterModelSubInfoDic
        {
            get
            {
                // The dictionary is built only while it is null or empty, and only when
                // selectionUnit is set; otherwise the getter can return null.
                if (this._WaterModelSubInfoDic == null || this._WaterModelSubInfoDic.Count == 0)
                {
                    if (this.selectionUnit != null)
                    {
                        Initdata();
                    }
                }
                return this._WaterModelSubInfoDic;
            }
        }
    }
}
