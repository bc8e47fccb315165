/*
 * Works out which controllers an indoor unit model can use, from accessory rows cached once for
 * the configured area. GetIdacControllerList takes the first cached row that matches the model and
 * fan flag and turns its YK, XK and JS lists into controller entries; GetIdacControllerStandard
 * keeps only the entries flagged standard; SetIdacControllerList reads the model from a View_IDUS
 * and adds those entries to its list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALVAFEN.Common;

namespace GarsaLin.ACSystem
{
    public static class ControllerHelper
    {
        /// <summary>
        /// Null means not loaded yet, so a null result from the loader is retried on the next read.
        /// </summary>
        static List<AlteVan.db5DataSet.AccessoryRow> strtmp = null;
        /// <summary>
        /// 附件型号信息
        /// </summary>
        public static List<AlteVan.db5DataSet.AccessoryRow> StrTMP
        {
            get
            {
                // Loaded for LocalSetting.SettingPar.AREA on first read and never reloaded, so a
                // later change of that setting does not reach this cache.
                if (strtmp == null)
                {
                    strtmp = AlteVan.AccessoryHelper.GetConctrolByAreaId(Utiltity.ConvertInt(LocalSetting.SettingPar.AREA));
                }
                return strtmp;
            }
        }

        /// <summary>
        /// 根据室内机型号值获取对应总控   是否风管机 1-是  0-否
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static List<VALVAFEN.ModelView.IdacController> GetIdacControllerList(string model,short IsFan)
        {
            List<VALVAFEN.ModelView.IdacController> resultList = new List<VALVAFEN.ModelView.IdacController>();
            AlteVan.db5DataSet.AccessoryRow accessoryDT = null;
            // IsFan is matched as 1 or 0, the values SetIdacControllerList builds from the unit's
            // flag.
            List<AlteVan.db5DataSet.AccessoryRow> dtList = StrTMP.Where(o=>o.IsFan==IsFan).ToList<AlteVan.db5DataSet.AccessoryRow>();

            if (dtList != null && dtList.Count > 0)
            {
                foreach (AlteVan.db5DataSet.AccessoryRow item in dtList)
                {
                    // Only the first row whose trimmed Model passes Utiltity.Matches is used; with
                    // no match the result is an empty list.
                    if (Utiltity.Matches(item.Model.Trim(), model))
                    {
                        accessoryDT = item;
                        break;
                    }
                }
            }
            if (accessoryDT != null)
            {
                // Each list splits on '/' and '|' with empty pieces dropped, so "A/B|C" gives A,
                // B, C and "A//B" gives A, B; pieces are not trimmed.
                string[] zhixiQKZ = accessoryDT.XK.Split(new char[2] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);
                string[] zhibianQKZ = accessoryDT.YK.Split(new char[2] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);
                // Field JS is split the same way as XK and YK.
                string[] jiaoliuQKZ = accessoryDT.JS.Split(new char[2] { '/', '|' }, StringSplitOptions.RemoveEmptyEntries);

                string type = accessoryDT.BPLX;

                string standard = accessoryDT.BPXH;

                // Entries come out YK as type 1, then XK as type 2, then JS as type 3, all with
                // quantity 1. BPLX can equal only one of "yk", "xk" or "js", so at most one of
                // these loops marks entries standard.
                foreach (string item in zhibianQKZ)
                {
                    string val = item;
                    VALVAFEN.ModelView.IdacController idacController = new VALVAFEN.ModelView.IdacController();
                    idacController.ControllerType = 1;
                    idacController.ControllerName = val;
                    idacController.Quantity = 1;
                    // Standard needs an exact, case-sensitive match with BPXH, so " B" from "A/ B"
                    // never matches "B".
                    idacController.IsStandard = (type == "yk" && val == standard) ? true : false;
                    resultList.Add(idacController);
                }
                foreach (string item in zhixiQKZ)
                {
                    string val = item;
                    VALVAFEN.ModelView.IdacController idacController = new VALVAFEN.ModelView.IdacController();
                    idacController.ControllerType = 2;
                    idacController.ControllerName = val;
                    idacController.Quantity = 1;
                    idacController.IsStandard = (type == "xk" && val == standard) ? true : false;
                    resultList.Add(idacController);
                }
                foreach (string item in jiaoliuQKZ)
                {
                    string val = item;
                    VALVAFEN.ModelView.IdacController idacController = new VALVAFEN.ModelView.IdacController();
                    idacController.ControllerType = 3;
                    idacController.ControllerName = val;
                    idacController.Quantity = 1;
                    idacController.IsStandard = (type == "js" && val == standard) ? true : false;
                    resultList.Add(idacController);
                }
            }

            return resultList;
        }
        /// <summary>
        /// 获取每种控制器的标准打包方式  IsFan標識是否風管機
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static List<VALVAFEN.ModelView.IdacController> GetIdacControllerStandard(string model, short IsFan)
        {
            List<VALVAFEN.ModelView.IdacController> result = new List<VALVAFEN.ModelView.IdacController>();
            // As only one controller type can carry standard entries, the result holds at most one
            // item: the first standard entry found.
            List<VALVAFEN.ModelView.IdacController> list = GetIdacControllerList(model,IsFan);

            List<VALVAFEN.ModelView.IdacController> item1 = list.Where(o => o.ControllerType == 1 && o.IsStandard == true).ToList();
            if (item1.Count > 0)
            {
                if (!result.Contains(item1[0]))
                    result.Add(item1[0]);
            }

            List<VALVAFEN.ModelView.IdacController> item2 = list.Where(o => o.ControllerType == 2 && o.IsStandard == true).ToList();
            if (item2.Count > 0)
            {
                if (!result.Contains(item2[0]))
                    result.Add(item2[0]);
            }

            List<VALVAFEN.ModelView.IdacController> item3 = list.Where(o => o.ControllerType == 3 && o.IsStandard == true).ToList();
            if (item3.Count > 0)
            {
                if (!result.Contains(item3[0]))
                    result.Add(item3[0]);
            }

            return result;
        }

        /// <summary>
        /// 设置室内机可选总控列表
        /// </summary>
        /// <param name="idus"></param>
        public static void SetIdacControllerList(VALVAFEN.ModelView.View_IDUS idus)
        {
            // The model name is read from the first row of the selected model table, column NameCN
            // when the project has IsChina set and Name otherwise.
            string model = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? ((DataTable)idus.SelectedModelItem).Rows[0]["NameCN"].ToString() : ((DataTable)idus.SelectedModelItem).Rows[0]["Name"].ToString();
            short IsFan = (short)(idus.IsFan ? 1 : 0);
            List<VALVAFEN.ModelView.IdacController> standardList = GetIdacControllerStandard(model,IsFan);
            foreach (VALVAFEN.ModelView.IdacController ctr in standardList)
            {
                // A standard controller is added only when no entry with the same ControllerName
                // exists, so repeated calls add nothing new and existing entries are kept.
                List<VALVAFEN.ModelView.IdacController> list = idus.IdacControllerList.Where(o => o.ControllerName== ctr.ControllerName).ToList();
                if (list.Count == 0)
                {
                    idus.IdacControllerList.Add(ctr);
                }
            }
        }
    }
}
