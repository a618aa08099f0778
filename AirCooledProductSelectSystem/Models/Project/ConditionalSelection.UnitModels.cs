/*
 * Builds the unit-model choices for conditional selection. Machine data is narrowed by area
 * series, by model index and by any series filter, then mapped to this brand's crew models.
 * Unit-type crew models become top-level items, sorted by head and then capacity; when the user
 * has the permission, each item also lists every crew model sharing its head. The finished
 * collection replaces the working-condition and designated-unit sources, and the selection and
 * default texts are reset.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA;
using ALRITRA.Enums;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AirCooledProductSelectSystem.Enums;
using ALRITRA.Dtos;
using System;

namespace AirCooledProductSelectSystem.Models.Project
{
    public partial class ConditionalSelection : NotificationObject
    {
        #region 加载机组型号

        /// <summary>
        /// 加载机组型号
        /// </summary>
        private void LoadUnitModelData()
        {
            // Without series or machine data, the method returns and leaves the existing lists and
            // selection unchanged.
            if (AreasInSeriesID == null) return;
            if (UIMachineData.MachineInfos == null) return;
            //1.  机组型号 所在的区域系列
            IList<MachineDto> machines = UIMachineData.MachineInfos.Where(m => AreasInSeriesID.Contains(m.BaseSeries)).ToList();
            //机型类型  风冷热泵
            if (ModelIndex + 1 == 2 || ModelIndex + 1 == 3)
            {
                // ModelIndex values 1 and 2 keep only machines whose base type is the air-cooled
                // heat pump.
                machines = machines.Where(m => (int)m.BaseType == (int)MachineType.AirCooledHotPum)
                    .ToList();
            }

            //区域系列编辑时,部分机型系列组无法选择
            //_FilterSeriesids不为空时才对机型进行过滤
            if (_FilterSeriesids != null && _FilterSeriesids.Length>0)
            {
                // The series filter applies only when it holds at least one id; otherwise every
                // series allowed above is kept.
                machines = machines.Where(m => _FilterSeriesids.Any(x => x == m.BaseSeries)).ToList();
            }

            // Only crew models whose BrandId matches the configured brand are stored.
            UIMachineData.MachineBrandCrewModels = _dataQuery.machineBrandCrewModelApplication.GetMachineBrandCrewModels(machines.ToArray()).Where(m => m.BrandId == ALRITRAConsts.BrandId).ToList();

            var model = UIMachineData.MachineBrandCrewModels;

            ObservableCollection<CustomData> CrewModelsource = new ObservableCollection<CustomData>();

            bool canSelUnitModel = UIUserInfoData.GetInstance().CheckPermission(EnumPermission.s_kxxgjz);

            // Only entries whose Type is Unit become top-level items.
            foreach (var main in model.Select(m => new { m.MachineId, m.Type, m.CrewModel, Head = AirCooledProductSelectSystem.Utility.Common.GetCrewModelHead(m.CrewModel), Capacity = AirCooledProductSelectSystem.Utility.Common.GetCrewModelCapacity(m.CrewModel) }).Where(m => m.Type == (int)UModuleType.Unit).OrderBy(m => m.Head).ThenBy(m => m.Capacity))
            {
                CustomData model_main = new CustomData()
                {
                    Key = string.Format("{0}", main.MachineId),
                    Text = main.CrewModel
                };

                if (canSelUnitModel)
                {
                    // The child query has no Type filter, so each item's children include the item
                    // itself and any other type that shares its head.
                    foreach (var child in model.Select(m => new { m.MachineId, m.Type, m.CrewModel, Head = AirCooledProductSelectSystem.Utility.Common.GetCrewModelHead(m.CrewModel), Capacity = AirCooledProductSelectSystem.Utility.Common.GetCrewModelCapacity(m.CrewModel) }).Where(m => m.Head == main.Head).OrderBy(m => m.Head).ThenBy(m => m.Capacity))
                    {
                        model_main.ItemSource.Add(new CustomData()
                        {
                            Key = string.Format("{0}", child.MachineId),
                            Text = child.CrewModel
                        });
                    }
                }
                CrewModelsource.Add(model_main);
            }


            CondWorkingCond.UnitModelListBoxSouce = CrewModelsource;
            // The selection is cleared because the previous item may not exist in the rebuilt
            // list.
            CondWorkingCond.UnitModelListBoxSelectItem = null;
            CondWorkingCond.UnitModelDefaultText = _language.GetLangText("F_Selection");
            this.DesignatedUnitDefaultText = _language.GetLangText("F_Selection");
            ALRITRAConsts.DefaultSelectionText = _language.GetLangText("F_Selection");

            // The designated-unit list is given the same collection instance.
            DesignatedUnitSouce = CrewModelsource;


        }
        #endregion
    }
}
