/*
 * Holds one system's bill of materials, which FastRoomUtil fills from the selected pipe tree:
 * branch counts by model, liquid and gas tube lengths by diameter, signal wires, and the summed
 * pipe length.
 */
using System.Collections.Generic;
using IxdaRa;

namespace VALVAFEN.Project
{
    #region 物料清单共享类
    /// <summary>
    /// FastSelectorCalc creates one instance per system and sets only sysNum. The dictionaries are
    /// keyed by object, so callers merge entries of the same model or diameter by removing the old
    /// key and re-adding.
    /// </summary>
    public class Material
    {
        //string型的系统编号                     
        public string sysNum = "";

        //materialInfo[0]分歧管的列表                        dic[Branch,Count]     
        public Dictionary<Branch, int> BranchListForPrice = new Dictionary<Branch, int>();

        //materialInfo[1]液管的列表
        public Dictionary<CuTube, float> LiquidTubeListForPrice = new Dictionary<CuTube, float>();

        //materialInfo[2]气管的列表
        public Dictionary<CuTube, float> GasTubeListForPrice = new Dictionary<CuTube, float>();

        //材料表中的铜管列表
        public Dictionary<CuTube, float> CuTubeListForPrice = new Dictionary<CuTube, float>();


        //materialInfo[3]信号线的列表
        public List<AssistMaterial> WireListForPrice = new List<AssistMaterial>();
        //管路总长度
        public float totalityLength = 0;
    }
    #endregion
}
