/*
 * Declares an internal contract for converting objects to and from string data and reformatting
 * that data, plus a public enum whose two values select XML or JSON.
 */
using System;
using System.Xml.Serialization;

namespace DallaLio.TSYS
{
    /// <summary>
    /// ThirdParty Conversion
    /// </summary>
    internal interface IDataConvert
    {
        bool CheckOutID_RemoveAttr { get; set; }
        bool CheckOutID_Specified { get; set; }

        bool WalletSource_Specified { get; set; }
        bool HealthCareAccType_Specified { get; set; }

        string SerializeObject(object Obj);
        T DeserializeObject<T>(string ObjData);
        string FormatData(string ObjData);
    }

    #region Enum
    public enum eDataConvertFormat
    {
        XML = 0,
        JSON = 1
    }
    #endregion
}
