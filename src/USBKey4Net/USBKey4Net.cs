/*
 * Delegate types for USB key events; the found event passes a model string.
 */
namespace USBKey4Net
{
    public delegate void FindUsbKey(string model);
    //发现key的代理
    public delegate void LostUsbKey();
    //失去key的代理
    
}
