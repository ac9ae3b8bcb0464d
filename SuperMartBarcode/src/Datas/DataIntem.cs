/*
 * Holds one public byte array field, ImageIntem, and no logic.
 */
using SuperMartBarcode.Datas;

namespace SuperMartBarcode.Datas
{
    public class DataIntem
    {
        public byte[] ImageIntem;
    }
}
