/* Stand-in for Yuma2Api.dll, the Yuma 2's service for the radio in its XBay. There is no XBay
   here: the stand-in keeps the last status set (0 at load) and answers BRIMETO_ERROR_SUCCESS (0). */

static unsigned char xbay_status;

int QueryXBayStatus(unsigned char *status)
{
  *status = xbay_status;
  return 0;
}

int SetXBayStatus(unsigned char status)
{
  xbay_status = status;
  return 0;
}
