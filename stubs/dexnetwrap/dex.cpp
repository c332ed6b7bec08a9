// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// Callback registration, Dex itself, DexConfig, DexProperties and Platform.
#include "engine.h"

typedef void* (*StringCallback)(const char*);
typedef void* (*WStringCallback)(const char16_t*);

DEXAPI void SWIGRegisterExceptionCallbacks_dexnetwrap(ExcCallback a, ExcCallback b, ExcCallback c, ExcCallback d,
    ExcCallback e, ExcCallback f, ExcCallback g, ExcCallback h, ExcCallback i, ExcCallback j, ExcCallback k) {
  ExcCallback all[] = {a, b, c, d, e, f, g, h, i, j, k};
  for (int n = 0; n < 11; n++) dx::callbacks()[n] = all[n];
}

DEXAPI void SWIGRegisterExceptionArgumentCallbacks_dexnetwrap(ExcArgCallback a, ExcArgCallback b, ExcArgCallback c) {
  dx::argCallbacks()[0] = a; dx::argCallbacks()[1] = b; dx::argCallbacks()[2] = c;
}

// The string callbacks are registered by the C# side; the stand-in returns its strings as
// malloc'ed copies instead, so it only keeps them.
static StringCallback stringCallback;
static WStringCallback wstringCallback;
DEXAPI void SWIGRegisterStringCallback_dexnetwrap(StringCallback cb) { stringCallback = cb; }
DEXAPI void SWIGRegisterWStringCallback_dexnetwrap(WStringCallback cb) { wstringCallback = cb; }
