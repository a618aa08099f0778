/*
 * Loads part-load value data (IPLV and NPLV) for the machine currently shown and prepares the
 * unit-filter job behind the selection list. Both PLV loaders read CurrMachineParametersInfo and
 * query _dataQuery.iPLVApplication with the unit's selectionUnit and the chosen standard name.
 * Each wraps the returned rows in an INPLVData built from the matching list-box selections and
 * passes it to LoadIPLVData or LoadNPLVData. LoadDataGridEvent only builds LoadingAction; whoever
 * later invokes that action starts the background filter, after which the pager, page 1 and the
 * check-all state are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.ComponentModel;
using AirCooledProductSelectSystem.Basics.Helpers;
using ALRITRA.Enums;
using AirCooledProductSelectSystem.Command;
using ALRITRA.Dtos;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.Models.Project
{
    public partial class ConditionalSelection
    {
        /// <summary>
        /// Any failure of the IPLV query is swallowed: dataDtos stays null, so _IPLVCaclData keeps
        /// its previous value and LoadIPLVData is not called.
        /// </summary>
        private async Task GetIPLVCaclDataAsync(string normName)
        {
            // Reading the property once into a local means the null checks and the later reads of
            // selectionUnit and selectionUnitDetail all use the same object, even if the property
            // changes during the await.
            var tempMachineParametersInfo = CurrMachineParametersInfo;
            if (tempMachineParametersInfo != null && tempMachineParametersInfo.machineViewResult != null)
            {
                IList<PLVValueObjectDto> dataDtos = null;
                try
                {
                    var tempmachineViewResult = tempMachineParametersInfo.machineViewResult;
                    if (tempmachineViewResult != null)
                    {
                       dataDtos = await _dataQuery.iPLVApplication.GetIPLVAsync(tempmachineViewResult.selectionUnit, normName);
                    }
                }
                catch { }
                if (dataDtos != null)
                {
                    _IPLVCaclData = new INPLVData(_language, _unitConvert)
                    {
                        CoolingSelectItem = IPLVColdListBoxSelectItem,
                        HeatingSelectItem = IPLVHotListBoxSelectItem,
                        ModelIndex = IPLVWorkingCondition,
                        EngineeringUnit = EngineeringUnit,
                        selectionUnit = tempMachineParametersInfo.machineViewResult.selectionUnit,
                        selectionUnitDetail = tempMachineParametersInfo.machineViewResult.selectionUnitDetail,
                        NplvType = INPLVType.IPLV,
                        NormName = normName
                    };
                    _IPLVCaclData.pLVValueObjectDtos = dataDtos;
                    LoadIPLVData(_IPLVCaclData);
                }
            }
        }

        /// <summary>
        /// Same flow as the IPLV loader but without a try/catch, so an exception from GetNPLVAsync
        /// reaches the caller; a null result leaves _NPLVCaclData unchanged.
        /// </summary>
        private async Task GetNPLVCaclDataAsync(string normName)
        {
            var tempMachineParametersInfo = CurrMachineParametersInfo;
            if (tempMachineParametersInfo!=null&&tempMachineParametersInfo.machineViewResult != null)
            {
                var dataDtos = await _dataQuery.iPLVApplication.GetNPLVAsync(tempMachineParametersInfo.machineViewResult.selectionUnit, normName);
                if (dataDtos != null)
                {
                    _NPLVCaclData = new INPLVData(_language, _unitConvert)
                    {
                        CoolingSelectItem = NPLVColdListBoxSelectItem,
                        HeatingSelectItem = NPLVHotListBoxSelectItem,
                        ModelIndex = NPLVWorkingCondition,
                        EngineeringUnit = EngineeringUnit,
                        selectionUnit = tempMachineParametersInfo.machineViewResult.selectionUnit,
                        selectionUnitDetail = tempMachineParametersInfo.machineViewResult.selectionUnitDetail,
                        NplvType = INPLVType.NPLV,
                        NormName = normName
                    };
                    _NPLVCaclData.pLVValueObjectDtos = dataDtos;
                    LoadNPLVData(_NPLVCaclData, false);
                }              
            }
        }

        /// <summary>
        /// Prepares but does not run the unit search: it clears the list and the pager, gathers the
        /// area, base info and working condition, then stores in LoadingAction a delegate that runs
        /// FilterUnitAsync on a BackgroundWorker.
        /// </summary>
        private void LoadDataGridEvent(object commandParameter)
        {
            var listView = commandParameter as ListView;
            // The parameter must be the ListView that shows the results; if it is not, or no
            // area's Name equals ProjectData.AreaName.Key, LoadingAction is set to null and
            // nothing is reset.
            if (listView == null)
            {
                LoadingAction = null;
                return;
            }
            AreaDto areaDto=ProjectData.Areas?.Where(m=>m.Name==ProjectData.AreaName.Key).FirstOrDefault();
            if(areaDto==null)
            {
                LoadingAction = null;
                return;
            }

            // The list and pager are emptied before the search so old results are not shown while
            // filtering; paging is rebuilt once filtering completes.
            listView.ItemsSource = null;
            PageControl.ResetPage(0, 0);
            // Only the first option with Visable true supplies the power demand and the working
            // condition, and WriteEntity stores its current values first.
            SaveSelectionOption swtorage = saveSelectionOption.Where(s => s.Visable == true).FirstOrDefault();
            WriteEntity(swtorage);//写入计选的数据
            SaveSelectionOption wctorage = saveSelectionOption.Where(s => s.Visable == false).FirstOrDefault();

            // With no Power on that option, both requirePower and requirePowerUnit are 0;
            // otherwise double.Parse reads Power.Value, so "120.5" becomes 120.5 and text that is
            // not a number throws.
            SelectionBaseInfoDto info = new SelectionBaseInfoDto()
            {
                projectId = ProjectData.projectId,
                requirePower = swtorage.Power == null ? 0 : double.Parse(swtorage.Power.Value),
                requirePowerUnit = swtorage.Power == null ? 0 : swtorage.Power.Key,
                areaId = ProjectData.AreaId,
                groupId = ProjectData.GroupId
            };
            // A missing or empty unit collection is stored as null rather than as an empty list;
            // otherwise the area gets a new List built from ProjectData.Units.
            if (ProjectData.Units == null || ProjectData.Units.Count() == 0)
            {
                areaDto.Units = null;
            }
            else
            {
                areaDto.Units = ProjectData.Units.ToList();
            }

            // The working condition is built now, on the calling thread, so the background job
            // uses the values present when the event ran.
            SelectionWorkingConditionDto sw = GetWorkingCondition(swtorage);
            LoadingAction = new Action(delegate ()
            {
                BackgroundWorker filterUnit = new BackgroundWorker();
                // DoWork waits on FilterUnitAsync synchronously, which blocks the worker thread
                // rather than the caller, and puts its bool result in e.Result.
                filterUnit.DoWork += (s, e) =>
                {
                    Task<bool> loadingnow = (FilterUnitAsync(new SelectionInputDto()
                    {
                        Area = areaDto,
                        BaseInfo = info,
                        WorkingCondition = sw
                    }));
                    loadingnow.Wait();

                    e.Result = loadingnow.Result;
                };
                // RunWorkerCompleted is raised through the synchronization context captured by
                // RunWorkerAsync, so on the UI thread when started there; the pager total comes
                // from PageRecordCount() and page 1 is loaded with pageSize.
                filterUnit.RunWorkerCompleted += (s, e) =>
                {
                    PageControl.ResetPage(1, PageRecordCount());
                    LoadPageData(1, pageSize);
                    SetSelectionListCheckAll();
                };
                filterUnit.RunWorkerAsync();
            });
        }
    }
}
