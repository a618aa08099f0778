/*
 * Builds the list of candidate units for one selection request. It first turns the working
 * condition and base info into a machine query, which can be narrowed to one unit model or to the
 * series shared by the parallel units. The machines found are then filtered by the area's series
 * and, for parallel selections, by module type. Permissions are read from the register and auth
 * files, and full-load and sectional-load performance is fetched once for every machine. Each
 * brand crew model then becomes a SelectionUnitDto, with curves trimmed to the model's frequency
 * and the certificate filter applied. Type 2 models whose machine has ObjIsBp set also yield a
 * second unit from a Type 1 copy.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.Entities.MainEntities;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using log4net;

namespace ALRITRA.ApplicationServices {
    public partial class SelectionApplicationService : ISelectionApplicationService {
        /// <summary>
        /// 机组筛选
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public async Task<IList<SelectionUnitDto>> FilterUnitAsync(SelectionInputDto dto) {
            // Accumulates the units that pass every filter; if no model passes, it is returned
            // empty rather than null.
            IList<SelectionUnitDto> selectionUnits = new List<SelectionUnitDto>();
            // Stays null when both Norm and NormH are empty, so the query gets a null NormNames
            // rather than an empty array.
            IList<string> normNames = null;

            if (!string.IsNullOrEmpty(dto.WorkingCondition.Norm)) {
                if (normNames == null) {
                    normNames = new List<string>();
                }
                normNames.Add(dto.WorkingCondition.Norm);
            }

            // NormH is appended after Norm, so with both set the array is [Norm, NormH]; with only
            // NormH set it holds that single name.
            if (!string.IsNullOrEmpty(dto.WorkingCondition.NormH)) {
                if (normNames == null) {
                    normNames = new List<string>();
                }
                normNames.Add(dto.WorkingCondition.NormH);
            }


            // The query holds the base filters. VoltageSupply is awaited from the voltage supply
            // lookup by frequency and supply voltage, then mapped to DTOs before the query is
            // sent.
            QueryMachineDto query = new QueryMachineDto {
                Model = dto.WorkingCondition.Model,
                SeriesIds = dto.WorkingCondition.SelectionCriteria.SeriesId,
                CapacityRegulator = dto.BaseInfo.CapacityRegulator,
                Certificates = dto.BaseInfo.Certificates,
                ControlMode = dto.BaseInfo.Communicarion,
                Cryogens = dto.BaseInfo.Refrigerant,
                MachineFunctions = dto.BaseInfo.Functions,
                OperatingRange = dto.BaseInfo.OperatingLimits,
                StartingMode = dto.BaseInfo.StartingMode,
                VoltageSupply = _mapper.Map<IList<VoltageSupplyDto>>(await _voltageSupply.GetVoltageSuppliesAsync(dto.BaseInfo.Frequency, dto.BaseInfo.SupplyVoltage)).ToArray(),
                NormNames = normNames == null ? null : normNames.ToArray()
            };

            IEnumerable<MachineDto> machines;
            // Without an explicit unit model id, a parallel selection can narrow the series. The
            // machines of the requested series are loaded and only those whose Id is among the
            // parallel units are kept.
            if (!dto.WorkingCondition.SelectionCriteria.UnitModelId.HasValue && dto.BaseInfo.ParallelSelection !=null) {
                var ms = await _machineApplication.GetMachinesAsync(dto.WorkingCondition.SelectionCriteria.SeriesId);

                var temp = ms.Where(o => {
                    return dto.BaseInfo.ParallelSelection.ParallelUnits.Select(u => u.Unit).Contains(o.Id);
                });
                // The series is narrowed only when every matched machine shares one BaseSeries.
                // The array is not deduplicated, so three matched machines in series 5 give
                // SeriesIds [5, 5, 5]. With no matches or with mixed series, the requested
                // SeriesIds stay.
                if (temp.Select(o=>o.BaseSeries).Distinct().Count() == 1) {
                    query.SeriesIds = temp.Select(o => o.BaseSeries).ToArray();
                }
            }
            else if (dto.WorkingCondition.SelectionCriteria.UnitModelId.HasValue) {
                // An explicit unit model id pins the query to that unit, and the parallel
                // selection is then ignored.
                query.UnitId = dto.WorkingCondition.SelectionCriteria.UnitModelId.Value;
            }

            // Fetches the machines through the query overload, which carries the series, unit id
            // and base filters set above.
            machines = await _machineApplication.GetMachinesAsync(query);

            //系列
            IList<int> seriesIds = await _areaApplication.GetSeriesIdAsync(dto.Area);

            // Keeps only machines whose BaseSeries is allowed for the area. The Where is deferred,
            // so every later enumeration of machines (ToArray, Select, First, FirstOrDefault) runs
            // the filter chain again.
            machines = machines.Where(o => seriesIds.Contains(o.BaseSeries));

            //如果是并联处理，模块化不参数机组筛选
            if (dto.BaseInfo.IsParallel) {
                // A parallel selection drops parallel-module machines. Their brand models are then
                // never loaded, so the parallel-module branches in the loop are reached only when
                // IsParallel is false.
                machines = machines.Where(o => o.BaseOsType != SysType.ALRITRAParallelModule);
            }

            //读取注册信息
            FileInfo registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            // The register file gives the user information. Its Guid names the auth file in the
            // same directory (for example "<Guid>.auth"), and that file supplies the permission
            // dictionary used to gate Type 1 models.
            UserInfomation userInfomation = await _accredit.ReadUserInfomationAsync(registerFile);
            FileInfo authFile = new FileInfo(Path.Combine(registerFile.Directory.FullName, $"{userInfomation.Guid}.auth"));
            AccreditInfomation accredit = await _accredit.ReadAccreditInfomationAsync(authFile);

            //机组型谱
            IList<MachineBrandCrewModelDto> models = await _machineBrandCrewModelApplication.GetMachineBrandCrewModelsAsync(machines.ToArray());

            // Only models of the configured brand are matched. The same filtered set is also
            // searched for parallel components A and B, so components of another brand make First
            // throw.
            var results = models.Where(o => o.BrandId == ALRITRAConsts.BrandId);
            // Full-load performance for all remaining machines is fetched in one call, then split
            // per machine inside the loop.
            IList<MachinePerformanceDto> machinePerformances = await _machinePerformanceApplication.GetMachinePerformancesAsync(new QueryMachinePerformanceDto {
                MachineId = machines.Select(o => o.Id).ToArray(),
                Type = MachinePerformanceType.FullLoad
            });

            // Sectional-load performance is fetched the same way; it fills the H lists.
            IList<MachinePerformanceDto> rMachinePerformances = await _machinePerformanceApplication.GetMachinePerformancesAsync(new QueryMachinePerformanceDto {
                MachineId = machines.Select(o => o.Id).ToArray(),
                Type = MachinePerformanceType.SectionalLoad
            });

            //开始匹配型号
            foreach (MachineBrandCrewModelDto model in results) {
                MachineDto machine = null;
                // Pairs the brand model with its machine by MachineId.
                machine = machines.FirstOrDefault(o => o.Id == model.MachineId);
                SeriesDto series = _seriesApplication.GetSeries(machine.BaseSeries);
                IList<SubseriesDto> subseriesDtos = _subseriesApplication.GetSubseries(series);
                if (machine != null) {
                    try {
                        // Type 1 models are skipped unless the auth file grants the permission key
                        // checked below.
                        if (model.Type == 1) {
                            if (!accredit.Permission.ContainsKey("s.kxxgjz")) {
                                continue;
                            }
                        }
                        // The unit shares the request's WorkingCondition and BaseInfo objects by
                        // reference, together with the series and subseries looked up for the
                        // machine.
                        SelectionUnitDto unit = new SelectionUnitDto {
                            SelectionWorkingCondition = dto.WorkingCondition,
                            BaseInfo = dto.BaseInfo,
                            Series = series,
                            Subseries = subseriesDtos
                        };
                        unit.Machine = machine;
                        unit.MachineBrandCrewModel = model;

                        // A parallel module is made of two component machines. A and B are
                        // resolved from the filtered machines through BaseOsOne and BaseOsTwo, and
                        // their brand models from results through MOne and MTwo. If either is
                        // missing, First throws and the catch drops this unit.
                        if (machine.BaseOsType == SysType.ALRITRAParallelModule) {
                            unit.MachineA = machines.First(o => o.Id == machine.BaseOsOne);
                            unit.MachineB = machines.First(o => o.Id == machine.BaseOsTwo);
                            unit.MachineBrandCrewModelA = results.First(o => o.Id == model.MOne);
                            unit.MachineBrandCrewModelB = results.First(o => o.Id == model.MTwo);

                            // Each component gets its own full-load (A, B) and sectional-load (HA,
                            // HB) performance points.
                            unit.MachinePerformancesA = machinePerformances.Where(o => o.MachineId == unit.MachineA.Id).ToList();
                            unit.MachinePerformancesHA = rMachinePerformances.Where(o => o.MachineId == unit.MachineA.Id).ToList();
                            unit.MachinePerformancesB = machinePerformances.Where(o => o.MachineId == unit.MachineB.Id).ToList();
                            unit.MachinePerformancesHB = rMachinePerformances.Where(o => o.MachineId == unit.MachineB.Id).ToList();


                            // For a Type 1 model on a machine with ObjIsBp, each component keeps
                            // only the points whose Load does not exceed its own model's
                            // Frequency. For example, Frequency 50 with loads 30, 50 and 70 keeps
                            // 30 and 50.
                            if (model.Type == 1 && machine.ObjIsBp) {
                                if (unit.MachinePerformancesA != null) {
                                    unit.MachinePerformancesA = unit.MachinePerformancesA.Where(o => {
                                        return o.Load <= unit.MachineBrandCrewModelA.Frequency;
                                    }).ToList();
                                }

                                if (unit.MachinePerformancesHA != null) {
                                    unit.MachinePerformancesHA = unit.MachinePerformancesHA.Where(o => {
                                        return o.Load <= unit.MachineBrandCrewModelA.Frequency;
                                    }).ToList();
                                }

                                if (unit.MachinePerformancesB != null) {
                                    unit.MachinePerformancesB = unit.MachinePerformancesB.Where(o => {
                                        return o.Load <= unit.MachineBrandCrewModelB.Frequency;
                                    }).ToList();
                                }
                                if (unit.MachinePerformancesHB != null) {
                                    unit.MachinePerformancesHB = unit.MachinePerformancesHB.Where(o => {
                                        return o.Load <= unit.MachineBrandCrewModelB.Frequency;
                                    }).ToList();
                                }
                            }

                            //20200610更改欧陆认证强制行过滤而非匹配机型的建议
                            if (dto.BaseInfo.Certificates == null || dto.BaseInfo.Certificates.Length == 0) {
                                // Certificate filter. With no certificates requested the unit is
                                // added. With AHRI and Eurovent both requested, both components
                                // need AhriAuth and EuroventAuth equal to 1. With only one of them
                                // requested, both components need that flag. Any other certificate
                                // set adds the unit unfiltered. For example, [AHRI] with
                                // A.AhriAuth 1 and B.AhriAuth 0 drops the unit.
                                selectionUnits.Add(unit);
                            } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI) && dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                if (unit.MachineBrandCrewModelA.EuroventAuth == 1 && unit.MachineBrandCrewModelA.AhriAuth == 1 && unit.MachineBrandCrewModelB.EuroventAuth == 1 && unit.MachineBrandCrewModelB.AhriAuth == 1) {
                                    selectionUnits.Add(unit);
                                }
                            } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI)) {
                                if (unit.MachineBrandCrewModelA.AhriAuth == 1 && unit.MachineBrandCrewModelB.AhriAuth == 1) {
                                    selectionUnits.Add(unit);
                                }
                            } else if (dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                if (unit.MachineBrandCrewModelA.EuroventAuth == 1 && unit.MachineBrandCrewModelB.EuroventAuth == 1) {
                                    selectionUnits.Add(unit);
                                }
                            } else {
                                selectionUnits.Add(unit);
                            }


                            // Copies refrigerant, region and heat exchanger fields from component
                            // A onto unit.Machine, which is the same object as machine. This write
                            // happens even when the certificate filter left the unit out.
                            unit.Machine.BaseSecondaryRefrigerant = unit.MachineA.BaseSecondaryRefrigerant;
                            unit.Machine.BaseRegion = unit.MachineA.BaseRegion;
                            unit.Machine.ObjSecondaryRefrigerant = unit.MachineA.ObjSecondaryRefrigerant;
                            unit.Machine.WaterHeatType = unit.MachineA.WaterHeatType;
                            unit.Machine.WaterHeatExchangePipeDiameter = unit.MachineA.WaterHeatExchangePipeDiameter;
                            unit.Machine.WaterHeatWallThickness = unit.MachineA.WaterHeatWallThickness;
                            unit.Machine.WindHeatExchangePipeDiameter = unit.MachineA.WindHeatExchangePipeDiameter;
                            unit.Machine.WindHeatType = unit.MachineA.WindHeatType;
                            unit.Machine.WindHeatWallThickness = unit.MachineA.WindHeatWallThickness;
                        } else {
                            // A single machine takes its own full-load and sectional-load points.
                            unit.MachinePerformances = machinePerformances.Where(o => o.MachineId == machine.Id).ToList();
                            unit.MachinePerformancesH = rMachinePerformances.Where(o => o.MachineId == machine.Id).ToList();

                            // Same frequency trim as for components, using the unit's own model
                            // Frequency.
                            if (model.Type == 1 && machine.ObjIsBp) {
                                if (unit.MachinePerformances != null) {
                                    unit.MachinePerformances = unit.MachinePerformances.Where(o => {
                                        return o.Load <= unit.MachineBrandCrewModel.Frequency;
                                    }).ToList();
                                }

                                if (unit.MachinePerformancesH != null) {
                                    unit.MachinePerformancesH = unit.MachinePerformancesH.Where(o => {
                                        return o.Load <= unit.MachineBrandCrewModel.Frequency;
                                    }).ToList();
                                }
                            }

                            //20200610更改欧陆认证强制行过滤而非匹配机型的建议
                            if (dto.BaseInfo.Certificates == null || dto.BaseInfo.Certificates.Length == 0) {
                                // Same certificate rules as for parallel modules, checked on the
                                // single model's flags.
                                selectionUnits.Add(unit);
                            } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI) && dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                if (unit.MachineBrandCrewModel.EuroventAuth == 1 && unit.MachineBrandCrewModel.AhriAuth == 1) {
                                    selectionUnits.Add(unit);
                                }
                            } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI)) {
                                if (unit.MachineBrandCrewModel.AhriAuth == 1) {
                                    selectionUnits.Add(unit);
                                }
                            } else if (dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                if (unit.MachineBrandCrewModel.EuroventAuth == 1) {
                                    selectionUnits.Add(unit);
                                }
                            } else {
                                selectionUnits.Add(unit);
                            }
                        }
                    } catch (Exception ex) {
                        // Any exception while building this unit is written to the console, and
                        // the loop goes on to the next model. No unit is added when the exception
                        // is thrown before Add.
                        Console.WriteLine($"{ex}");
                    }
                }

                // A Type 2 model whose machine has ObjIsBp set yields a second unit. It is built
                // from a copy with Type forced to 1, so the first unit keeps the full curves and
                // the copy gets the trimmed ones. For example, Frequency 40 gives a Type 2 unit
                // with every point and a Type 1 unit with only Load <= 40.
                if (model.Type == 2) {
                    if (machine.ObjIsBp) {
                        // A fresh DTO is built field by field, so setting Type to 1 leaves the
                        // original model, which is still in results, unchanged.
                        MachineBrandCrewModelDto cModel = new MachineBrandCrewModelDto {
                            AhriAuth = model.AhriAuth,
                            AuthIso = model.AuthIso,
                            BrandId = model.BrandId,
                            CrewModel = model.CrewModel,
                            EuroventAuth = model.EuroventAuth,
                            Frequency = model.Frequency,
                            Id = model.Id,
                            MachineId = model.MachineId,
                            MOne = model.MOne,
                            MTwo = model.MTwo,
                            Price = model.Price,
                            Type = 1,
                        };
                        if (machine != null) {
                            try {
                                // Because cModel.Type is always 1, the copied unit is added only
                                // when the permission is present.
                                if (cModel.Type == 1) {
                                    if (!accredit.Permission.ContainsKey("s.kxxgjz")) {
                                        continue;
                                    }
                                }
                                SelectionUnitDto unit = new SelectionUnitDto {
                                    SelectionWorkingCondition = dto.WorkingCondition,
                                    BaseInfo = dto.BaseInfo,
                                    Series = series,
                                    Subseries = subseriesDtos
                                };
                                unit.Machine = machine;
                                unit.MachineBrandCrewModel = cModel;

                                // Parallel handling for the copy works as above. The A and B
                                // models come from results and keep their own Type, and the trim
                                // uses their Frequency rather than cModel's.
                                if (machine.BaseOsType == SysType.ALRITRAParallelModule) {
                                    unit.MachineA = machines.First(o => o.Id == machine.BaseOsOne);
                                    unit.MachineB = machines.First(o => o.Id == machine.BaseOsTwo);
                                    unit.MachineBrandCrewModelA = results.First(o => o.Id == cModel.MOne);
                                    unit.MachineBrandCrewModelB = results.First(o => o.Id == cModel.MTwo);

                                    unit.MachinePerformancesA = machinePerformances.Where(o => o.MachineId == unit.MachineA.Id).ToList();
                                    unit.MachinePerformancesHA = rMachinePerformances.Where(o => o.MachineId == unit.MachineA.Id).ToList();
                                    unit.MachinePerformancesB = machinePerformances.Where(o => o.MachineId == unit.MachineB.Id).ToList();
                                    unit.MachinePerformancesHB = rMachinePerformances.Where(o => o.MachineId == unit.MachineB.Id).ToList();


                                    // This condition is always true here, since cModel.Type is 1
                                    // and this block is inside the ObjIsBp check.
                                    if (cModel.Type == 1 && machine.ObjIsBp) {
                                        if (unit.MachinePerformancesA != null) {
                                            unit.MachinePerformancesA = unit.MachinePerformancesA.Where(o => {
                                                return o.Load <= unit.MachineBrandCrewModelA.Frequency;
                                            }).ToList();
                                        }

                                        if (unit.MachinePerformancesHA != null) {
                                            unit.MachinePerformancesHA = unit.MachinePerformancesHA.Where(o => {
                                                return o.Load <= unit.MachineBrandCrewModelA.Frequency;
                                            }).ToList();
                                        }

                                        if (unit.MachinePerformancesB != null) {
                                            unit.MachinePerformancesB = unit.MachinePerformancesB.Where(o => {
                                                return o.Load <= unit.MachineBrandCrewModelB.Frequency;
                                            }).ToList();
                                        }
                                        if (unit.MachinePerformancesHB != null) {
                                            unit.MachinePerformancesHB = unit.MachinePerformancesHB.Where(o => {
                                                return o.Load <= unit.MachineBrandCrewModelB.Frequency;
                                            }).ToList();
                                        }
                                    }

                                    //20200610更改欧陆认证强制行过滤而非匹配机型的建议
                                    if (dto.BaseInfo.Certificates == null || dto.BaseInfo.Certificates.Length == 0) {
                                        // Same certificate rules, applied to the copied unit's
                                        // components.
                                        selectionUnits.Add(unit);
                                    } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI) && dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                        if (unit.MachineBrandCrewModelA.EuroventAuth == 1 && unit.MachineBrandCrewModelA.AhriAuth == 1 && unit.MachineBrandCrewModelB.EuroventAuth == 1 && unit.MachineBrandCrewModelB.AhriAuth == 1) {
                                            selectionUnits.Add(unit);
                                        }
                                    } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI)) {
                                        if (unit.MachineBrandCrewModelA.AhriAuth == 1 && unit.MachineBrandCrewModelB.AhriAuth == 1) {
                                            selectionUnits.Add(unit);
                                        }
                                    } else if (dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                        if (unit.MachineBrandCrewModelA.EuroventAuth == 1 && unit.MachineBrandCrewModelB.EuroventAuth == 1) {
                                            selectionUnits.Add(unit);
                                        }
                                    } else {
                                        selectionUnits.Add(unit);
                                    }

                                    // Ends this model's iteration so the parallel unit does not
                                    // fall through to the single-machine performance assignment
                                    // below.
                                    continue;
                                }

                                // Single-machine path for the Type 1 copy, filling the full-load
                                // and sectional-load lists as in the first pass.
                                unit.MachinePerformances = machinePerformances.Where(o => o.MachineId == machine.Id).ToList();
                                unit.MachinePerformancesH = rMachinePerformances.Where(o => o.MachineId == machine.Id).ToList();

                                // Trims to the copy's Frequency, which equals the original model's
                                // Frequency.
                                if (cModel.Type == 1 && machine.ObjIsBp) {
                                    if (unit.MachinePerformances != null) {
                                        unit.MachinePerformances = unit.MachinePerformances.Where(o => {
                                            return o.Load <= unit.MachineBrandCrewModel.Frequency;
                                        }).ToList();
                                    }

                                    if (unit.MachinePerformancesH != null) {
                                        unit.MachinePerformancesH = unit.MachinePerformancesH.Where(o => {
                                            return o.Load <= unit.MachineBrandCrewModel.Frequency;
                                        }).ToList();
                                    }
                                }

                                //20200610更改欧陆认证强制行过滤而非匹配机型的建议
                                if (dto.BaseInfo.Certificates == null || dto.BaseInfo.Certificates.Length == 0) {
                                    // Same certificate rules, checked on the copied model's flags,
                                    // which are taken unchanged from the original.
                                    selectionUnits.Add(unit);
                                } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI) && dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                    if (unit.MachineBrandCrewModel.EuroventAuth == 1 && unit.MachineBrandCrewModel.AhriAuth == 1) {
                                        selectionUnits.Add(unit);
                                    }
                                } else if (dto.BaseInfo.Certificates.Contains(Certificate.AHRI)) {
                                    if (unit.MachineBrandCrewModel.AhriAuth == 1) {
                                        selectionUnits.Add(unit);
                                    }
                                } else if (dto.BaseInfo.Certificates.Contains(Certificate.Eurovent)) {
                                    if (unit.MachineBrandCrewModel.EuroventAuth == 1) {
                                        selectionUnits.Add(unit);
                                    }
                                } else {
                                    selectionUnits.Add(unit);
                                }
                            } catch (Exception ex) {
                                // As in the first pass, a failure is written to the console and
                                // only the copied unit is lost.
                                Console.WriteLine($"{ex}");
                            }
                        }
                    }
                }
            }

            // Units follow the order of results, and each qualifying Type 2 unit is directly
            // followed by its Type 1 copy.
            return selectionUnits;
        }
    }
}
