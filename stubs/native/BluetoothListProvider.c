/* Stand-in for BluetoothListProvider_64.dll, the native classic Bluetooth scanner that
   BluetoothDevicesApi.GetBluetoothDevices calls. There is no Bluetooth radio here: the stand-in's
   radio starts off, and PutDevicesInRange turns it on and says which devices are in range. */
#include <stdlib.h>
#include <string.h>

/* "name=address;name=address", NULL while the radio is off. */
static char *in_range;

/* Takes "name=address;name=address"; NULL turns the radio off, "" leaves it on with nothing in
   range. */
void PutDevicesInRange(const char *devices)
{
  free(in_range);
  in_range = devices ? strdup(devices) : NULL;
}

/* Scans: writes one leading char, then for each device one char holding the name's length, the
   name, one char holding the address's length and the address, in at most len chars with the
   closing NUL. Returns nonzero while the radio is off. */
int GetBluetoothDevicesCpp_x64(char *buffer, int len)
{
  int at = 0;
  const char *device = in_range;

  if (in_range == NULL || len < 2)
  {
    return 1;
  }
  buffer[at++] = '#';
  while (*device)
  {
    const char *end = strchr(device, ';');
    const char *equals;

    if (end == NULL)
    {
      end = device + strlen(device);
    }
    equals = memchr(device, '=', end - device);
    if (equals != NULL)
    {
      int name_length = (int) (equals - device);
      int address_length = (int) (end - equals - 1);

      if (at + 2 + name_length + address_length >= len)
      {
        break;
      }
      buffer[at++] = (char) name_length;
      memcpy(buffer + at, device, name_length);
      at += name_length;
      buffer[at++] = (char) address_length;
      memcpy(buffer + at, equals + 1, address_length);
      at += address_length;
    }
    device = *end ? end + 1 : end;
  }
  buffer[at] = '\0';
  return 0;
}
