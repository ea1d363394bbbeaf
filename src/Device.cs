/*
 * Describes a target's memory geometry, with each page count derived by integer division of a
 * memory size by its page size.
 */
namespace ElsaBex
{
    public enum MemoryType { flash, eeprom };

    public class Device
    {
        public string name = "";
        public string signature = "";
        public long flash_size;
        public long eeprom_size;
        public long flash_pageSize;
        public long eepromPageSize;
        public long nrww_startAddress;

        public Device()
        { }

        public long flash_pageCount
        {
            get
            {
                // Any partial last page is dropped, so 1000 bytes in 128-byte pages gives 7.
                return flash_size / flash_pageSize;
            }
        }

        public long EepromPageCount
        {
            get
            {
                return eeprom_size / eepromPageSize;
            }
        }

    }
}
