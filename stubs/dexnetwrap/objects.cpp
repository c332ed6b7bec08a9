// Part of the stand-in for the native dexnetwrap library (the real engine cannot be had).
// The plain data handles: Value, Objects (an ordered set of oids) and ObjectsIterator, and the six
// lists (OID, String, Int32, Boolean, Type, Attribute) with their iterators.
#include "engine.h"
#include <random>

using namespace dx;

// ---- Value ----

static Value* val(void* p) { return obj<Value>(p, "value"); }

static const Value& typed(void* p, int dt) {
  Value* v = val(p);
  static const char* names[] = {"Boolean", "Integer", "Long", "Double", "Timestamp", "String", "Text", "OID"};
  if (!v->null && v->dt != dt) throw Error(std::string("the value is not of data type ") + names[dt]);
  return *v;
}

static void set(void* p, int dt, int64_t i, double d = 0) {
  Value* v = val(p);
  *v = Value();
  v->dt = dt; v->null = false; v->i = i; v->d = d;
}

DEXAPI void* CSharp_new_dex_gdb_Value__SWIG_0() { return guard<void*>(nullptr, [] { return (void*)new Value(); }); }
DEXAPI void* CSharp_new_dex_gdb_Value__SWIG_1(void* p) { return guard<void*>(nullptr, [&] { return (void*)new Value(*val(p)); }); }
DEXAPI void CSharp_delete_dex_gdb_Value(void* p) { delete (Value*)p; }
DEXAPI int32_t CSharp_dex_gdb_Value_IsNull(void* p) { return guard<int32_t>(1, [&] { return (int32_t)val(p)->null; }); }
DEXAPI void CSharp_dex_gdb_Value_SetNullVoid(void* p) { guard([&] { val(p)->null = true; }); }
DEXAPI int32_t CSharp_dex_gdb_Value_GetDataType(void* p) { return guard<int32_t>(0, [&] { return val(p)->dt; }); }
DEXAPI int32_t CSharp_dex_gdb_Value_GetBoolean(void* p) { return guard<int32_t>(0, [&] { return (int32_t)(typed(p, DBoolean).i != 0); }); }
DEXAPI int32_t CSharp_dex_gdb_Value_GetInteger(void* p) { return guard<int32_t>(0, [&] { return (int32_t)typed(p, DInteger).i; }); }
DEXAPI int64_t CSharp_dex_gdb_Value_GetLong(void* p) { return guard<int64_t>(0, [&] { return typed(p, DLong).i; }); }
DEXAPI double CSharp_dex_gdb_Value_GetDouble(void* p) { return guard<double>(0, [&] { return typed(p, DDouble).d; }); }
DEXAPI int64_t CSharp_dex_gdb_Value_GetTimestamp(void* p) { return guard<int64_t>(0, [&] { return typed(p, DTimestamp).i; }); }
DEXAPI char16_t* CSharp_dex_gdb_Value_GetString(void* p) { return guard<char16_t*>(nullptr, [&] { return ret(typed(p, DString).s); }); }
DEXAPI int64_t CSharp_dex_gdb_Value_GetOID(void* p) { return guard<int64_t>(0, [&] { return typed(p, DOID).i; }); }
DEXAPI void CSharp_dex_gdb_Value_SetBooleanVoid(void* p, int32_t b) { guard([&] { set(p, DBoolean, b != 0); }); }
DEXAPI void CSharp_dex_gdb_Value_SetIntegerVoid(void* p, int32_t i) { guard([&] { set(p, DInteger, i); }); }
DEXAPI void CSharp_dex_gdb_Value_SetLongVoid(void* p, int64_t i) { guard([&] { set(p, DLong, i); }); }
DEXAPI void CSharp_dex_gdb_Value_SetDoubleVoid(void* p, double d) { guard([&] { set(p, DDouble, 0, d); }); }
DEXAPI void CSharp_dex_gdb_Value_SetTimestampVoid__SWIG_0(void* p, int64_t ms) { guard([&] { set(p, DTimestamp, ms); }); }
DEXAPI void CSharp_dex_gdb_Value_SetTimestampVoid__SWIG_1(void* p, int32_t y, int32_t mo, int32_t d, int32_t h,
                                                          int32_t mi, int32_t s, int32_t ms) {
  guard([&] { val(p); set(p, DTimestamp, timestamp(y, mo, d, h, mi, s, ms)); });
}
DEXAPI void CSharp_dex_gdb_Value_SetStringVoid(void* p, const char16_t* s) {
  guard([&] {
    Value* v = val(p);
    u16 text = str(s);
    if (text.size() > (size_t)MaxLengthString)
      throw Error("a string longer than Value.MaxLengthString (" + std::to_string(MaxLengthString) + ")");
    *v = Value();
    v->dt = DString; v->null = s == nullptr; v->s = text;
  });
}
DEXAPI void CSharp_dex_gdb_Value_SetOIDVoid(void* p, int64_t oid) { guard([&] { set(p, DOID, oid); }); }
DEXAPI void CSharp_dex_gdb_Value_SetVoid(void* p, void* o) { guard([&] { Value* v = val(p); *v = *obj<Value>(o, "v"); }); }
DEXAPI int32_t CSharp_dex_gdb_Value_Compare(void* p, void* o) { return guard<int32_t>(0, [&] { return compare(*val(p), *obj<Value>(o, "v")); }); }
DEXAPI int32_t CSharp_dex_gdb_Value_Equals(void* p, void* o) { return guard<int32_t>(0, [&] { return (int32_t)equals(*val(p), *obj<Value>(o, "v")); }); }
DEXAPI int32_t CSharp_dex_gdb_Value_MaxLengthString_get() { return MaxLengthString; }

// ---- Objects ----

namespace { struct ObjectsIterator { std::vector<int64_t> v; size_t i = 0; }; }

static std::set<int64_t>& S(void* p, const char* name = "objs") { return obj<Objects>(p, name)->s; }

DEXAPI int64_t CSharp_dex_gdb_Objects_InvalidOID_get() { return InvalidOID; }
DEXAPI void CSharp_delete_dex_gdb_Objects(void* p) { delete (Objects*)p; }
DEXAPI void* CSharp_dex_gdb_Objects_Copy__SWIG_0(void* p) { return guard<void*>(nullptr, [&] { return (void*)new Objects{S(p, "this")}; }); }
DEXAPI int64_t CSharp_dex_gdb_Objects_Count(void* p) { return guard<int64_t>(0, [&] { return (int64_t)S(p, "this").size(); }); }
DEXAPI int32_t CSharp_dex_gdb_Objects_Add(void* p, int64_t e) { return guard<int32_t>(0, [&] { return (int32_t)S(p, "this").insert(e).second; }); }
DEXAPI int32_t CSharp_dex_gdb_Objects_Exists(void* p, int64_t e) { return guard<int32_t>(0, [&] { return (int32_t)S(p, "this").count(e); }); }
DEXAPI int32_t CSharp_dex_gdb_Objects_Remove(void* p, int64_t e) { return guard<int32_t>(0, [&] { return (int32_t)S(p, "this").erase(e); }); }
DEXAPI void CSharp_dex_gdb_Objects_Clear(void* p) { guard([&] { S(p, "this").clear(); }); }
DEXAPI int64_t CSharp_dex_gdb_Objects_Any(void* p) {
  return guard<int64_t>(InvalidOID, [&] {
    std::set<int64_t>& s = S(p, "this");
    if (s.empty()) throw Error("Any on an empty Objects");
    return *s.begin();
  });
}

static std::set<int64_t> unite(const std::set<int64_t>& a, const std::set<int64_t>& b) {
  std::set<int64_t> r = a;
  r.insert(b.begin(), b.end());
  return r;
}
static std::set<int64_t> intersect(const std::set<int64_t>& a, const std::set<int64_t>& b) {
  std::set<int64_t> r;
  for (int64_t e : a) if (b.count(e)) r.insert(e);
  return r;
}
static std::set<int64_t> subtract(const std::set<int64_t>& a, const std::set<int64_t>& b) {
  std::set<int64_t> r;
  for (int64_t e : a) if (!b.count(e)) r.insert(e);
  return r;
}

DEXAPI int64_t CSharp_dex_gdb_Objects_Union(void* p, void* o) {
  return guard<int64_t>(0, [&] { std::set<int64_t>& s = S(p, "this"); s = unite(s, S(o)); return (int64_t)s.size(); });
}
DEXAPI int64_t CSharp_dex_gdb_Objects_Intersection(void* p, void* o) {
  return guard<int64_t>(0, [&] { std::set<int64_t>& s = S(p, "this"); s = intersect(s, S(o)); return (int64_t)s.size(); });
}
DEXAPI int64_t CSharp_dex_gdb_Objects_Difference(void* p, void* o) {
  return guard<int64_t>(0, [&] { std::set<int64_t>& s = S(p, "this"); s = subtract(s, S(o)); return (int64_t)s.size(); });
}
DEXAPI int32_t CSharp_dex_gdb_Objects_Equals(void* p, void* o) {
  return guard<int32_t>(0, [&] { return (int32_t)(S(p, "this") == S(o)); });
}
DEXAPI int32_t CSharp_dex_gdb_Objects_Contains(void* p, void* o) {
  return guard<int32_t>(0, [&] {
    std::set<int64_t>& s = S(p, "this");
    for (int64_t e : S(o)) if (!s.count(e)) return 0;
    return 1;
  });
}
DEXAPI void* CSharp_dex_gdb_Objects_CombineUnion(void* a, void* b) {
  return guard<void*>(nullptr, [&] { return (void*)new Objects{unite(S(a, "objs1"), S(b, "objs2"))}; });
}
DEXAPI void* CSharp_dex_gdb_Objects_CombineIntersection(void* a, void* b) {
  return guard<void*>(nullptr, [&] { return (void*)new Objects{intersect(S(a, "objs1"), S(b, "objs2"))}; });
}
DEXAPI void* CSharp_dex_gdb_Objects_CombineDifference(void* a, void* b) {
  return guard<void*>(nullptr, [&] { return (void*)new Objects{subtract(S(a, "objs1"), S(b, "objs2"))}; });
}
DEXAPI int64_t CSharp_dex_gdb_Objects_Copy__SWIG_1(void* p, void* o) {
  return guard<int64_t>(0, [&] { std::set<int64_t>& s = S(p, "this"); s = S(o); return (int64_t)s.size(); });
}
DEXAPI void* CSharp_dex_gdb_Objects_Sample(void* p, void* exclude, int64_t n) {
  return guard<void*>(nullptr, [&] {
    if (n < 0) throw Error("a negative sample size", ArgumentOutOfRange, "samples");
    std::vector<int64_t> pool;
    for (int64_t e : S(p, "this")) if (!exclude || !S(exclude, "exclude").count(e)) pool.push_back(e);
    static thread_local std::mt19937_64 rnd(std::random_device{}());
    Objects* r = new Objects();
    for (size_t i = 0; i < pool.size() && (int64_t)i < n; i++) {
      std::uniform_int_distribution<size_t> pick(i, pool.size() - 1);
      std::swap(pool[i], pool[pick(rnd)]);
      r->s.insert(pool[i]);
    }
    return (void*)r;
  });
}
DEXAPI void* CSharp_dex_gdb_Objects_Iterator(void* p) {
  return guard<void*>(nullptr, [&] {
    std::set<int64_t>& s = S(p, "this");
    return (void*)new ObjectsIterator{std::vector<int64_t>(s.begin(), s.end())};
  });
}
DEXAPI void* CSharp_dex_gdb_Objects_IteratorFromIndex(void* p, int64_t index) {
  return guard<void*>(nullptr, [&] {
    std::set<int64_t>& s = S(p, "this");
    if (index < 0) throw Error("a negative index", ArgumentOutOfRange, "index");
    ObjectsIterator* it = new ObjectsIterator{std::vector<int64_t>(s.begin(), s.end())};
    it->i = std::min((size_t)index, it->v.size());
    return (void*)it;
  });
}
DEXAPI void* CSharp_dex_gdb_Objects_IteratorFromElement(void* p, int64_t e) {
  return guard<void*>(nullptr, [&] {
    std::set<int64_t>& s = S(p, "this");
    auto at = s.find(e);
    if (at == s.end()) throw Error("object " + std::to_string(e) + " is not in the set");
    ObjectsIterator* it = new ObjectsIterator{std::vector<int64_t>(s.begin(), s.end())};
    it->i = std::distance(s.begin(), at);
    return (void*)it;
  });
}
DEXAPI void CSharp_delete_dex_gdb_ObjectsIterator(void* p) { delete (ObjectsIterator*)p; }
DEXAPI int32_t CSharp_dex_gdb_ObjectsIterator_HasNext(void* p) {
  return guard<int32_t>(0, [&] { ObjectsIterator* it = obj<ObjectsIterator>(p); return (int32_t)(it->i < it->v.size()); });
}
DEXAPI int64_t CSharp_dex_gdb_ObjectsIterator_Next(void* p) {
  return guard<int64_t>(InvalidOID, [&] {
    ObjectsIterator* it = obj<ObjectsIterator>(p);
    if (it->i >= it->v.size()) throw Error("no more objects");
    return it->v[it->i++];
  });
}

// ---- lists: insertion order, duplicates kept; an iterator walks a copy ----

template <class L, class T> static void* listIterator(void* p) {
  return guard<void*>(nullptr, [&] { return (void*)new ListIterator<T>{obj<L>(p, "list")->v}; });
}
template <class T> static int32_t hasNext(void* p) {
  return guard<int32_t>(0, [&] { ListIterator<T>* it = obj<ListIterator<T>>(p, "iterator"); return (int32_t)(it->i < it->v.size()); });
}
template <class T> static T& next(void* p) {
  ListIterator<T>* it = obj<ListIterator<T>>(p, "iterator");
  if (it->i >= it->v.size()) throw Error("no more elements in the list");
  return it->v[it->i++];
}

DEXAPI void* CSharp_new_dex_gdb_OIDList() { return guard<void*>(nullptr, [] { return (void*)new OIDList(); }); }
DEXAPI void CSharp_delete_dex_gdb_OIDList(void* p) { delete (OIDList*)p; }
DEXAPI int32_t CSharp_dex_gdb_OIDList_Count(void* p) { return guard<int32_t>(0, [&] { return (int32_t)obj<OIDList>(p)->v.size(); }); }
DEXAPI void CSharp_dex_gdb_OIDList_Add(void* p, int64_t e) { guard([&] { obj<OIDList>(p)->v.push_back(e); }); }
DEXAPI void CSharp_dex_gdb_OIDList_Clear(void* p) { guard([&] { obj<OIDList>(p)->v.clear(); }); }
DEXAPI void* CSharp_dex_gdb_OIDList_PrivateIterator(void* p) { return listIterator<OIDList, int64_t>(p); }
DEXAPI void CSharp_delete_dex_gdb_OIDListIterator(void* p) { delete (ListIterator<int64_t>*)p; }
DEXAPI int32_t CSharp_dex_gdb_OIDListIterator_HasNext(void* p) { return hasNext<int64_t>(p); }
DEXAPI int64_t CSharp_dex_gdb_OIDListIterator_Next(void* p) { return guard<int64_t>(0, [&] { return next<int64_t>(p); }); }

DEXAPI void* CSharp_new_dex_gdb_StringList() { return guard<void*>(nullptr, [] { return (void*)new StringList(); }); }
DEXAPI void CSharp_delete_dex_gdb_StringList(void* p) { delete (StringList*)p; }
DEXAPI int32_t CSharp_dex_gdb_StringList_Count(void* p) { return guard<int32_t>(0, [&] { return (int32_t)obj<StringList>(p)->v.size(); }); }
DEXAPI void CSharp_dex_gdb_StringList_Add(void* p, const char16_t* s) { guard([&] { obj<StringList>(p)->v.push_back(str(s)); }); }
DEXAPI void CSharp_dex_gdb_StringList_Clear(void* p) { guard([&] { obj<StringList>(p)->v.clear(); }); }
DEXAPI void* CSharp_dex_gdb_StringList_PrivateIterator(void* p) { return listIterator<StringList, u16>(p); }
DEXAPI void CSharp_delete_dex_gdb_StringListIterator(void* p) { delete (ListIterator<u16>*)p; }
DEXAPI int32_t CSharp_dex_gdb_StringListIterator_HasNext(void* p) { return hasNext<u16>(p); }
DEXAPI char16_t* CSharp_dex_gdb_StringListIterator_Next(void* p) { return guard<char16_t*>(nullptr, [&] { return ret(next<u16>(p)); }); }

DEXAPI void* CSharp_new_dex_gdb_Int32List() { return guard<void*>(nullptr, [] { return (void*)new Int32List(); }); }
DEXAPI void CSharp_delete_dex_gdb_Int32List(void* p) { delete (Int32List*)p; }
DEXAPI int32_t CSharp_dex_gdb_Int32List_Count(void* p) { return guard<int32_t>(0, [&] { return (int32_t)obj<Int32List>(p)->v.size(); }); }
DEXAPI void CSharp_dex_gdb_Int32List_Add(void* p, int32_t e) { guard([&] { obj<Int32List>(p)->v.push_back(e); }); }
DEXAPI void CSharp_dex_gdb_Int32List_Clear(void* p) { guard([&] { obj<Int32List>(p)->v.clear(); }); }
DEXAPI void* CSharp_dex_gdb_Int32List_PrivateIterator(void* p) { return listIterator<Int32List, int32_t>(p); }
DEXAPI void CSharp_delete_dex_gdb_Int32ListIterator(void* p) { delete (ListIterator<int32_t>*)p; }
DEXAPI int32_t CSharp_dex_gdb_Int32ListIterator_HasNext(void* p) { return hasNext<int32_t>(p); }
DEXAPI int32_t CSharp_dex_gdb_Int32ListIterator_Next(void* p) { return guard<int32_t>(0, [&] { return next<int32_t>(p); }); }

DEXAPI void* CSharp_new_dex_gdb_BooleanList() { return guard<void*>(nullptr, [] { return (void*)new BooleanList(); }); }
DEXAPI void CSharp_delete_dex_gdb_BooleanList(void* p) { delete (BooleanList*)p; }
DEXAPI int32_t CSharp_dex_gdb_BooleanList_Count(void* p) { return guard<int32_t>(0, [&] { return (int32_t)obj<BooleanList>(p)->v.size(); }); }
DEXAPI void CSharp_dex_gdb_BooleanList_Add(void* p, int32_t e) { guard([&] { obj<BooleanList>(p)->v.push_back(e != 0); }); }
DEXAPI void CSharp_dex_gdb_BooleanList_Clear(void* p) { guard([&] { obj<BooleanList>(p)->v.clear(); }); }
DEXAPI void* CSharp_dex_gdb_BooleanList_PrivateIterator(void* p) { return listIterator<BooleanList, int32_t>(p); }
DEXAPI void CSharp_delete_dex_gdb_BooleanListIterator(void* p) { delete (ListIterator<int32_t>*)p; }
DEXAPI int32_t CSharp_dex_gdb_BooleanListIterator_HasNext(void* p) { return hasNext<int32_t>(p); }
DEXAPI int32_t CSharp_dex_gdb_BooleanListIterator_Next(void* p) { return guard<int32_t>(0, [&] { return next<int32_t>(p); }); }

DEXAPI void* CSharp_new_dex_gdb_TypeList() { return guard<void*>(nullptr, [] { return (void*)new TypeList(); }); }
DEXAPI void CSharp_delete_dex_gdb_TypeList(void* p) { delete (TypeList*)p; }
DEXAPI int32_t CSharp_dex_gdb_TypeList_Count(void* p) { return guard<int32_t>(0, [&] { return (int32_t)obj<TypeList>(p)->v.size(); }); }
DEXAPI void CSharp_dex_gdb_TypeList_Add(void* p, int32_t e) { guard([&] { obj<TypeList>(p)->v.push_back(e); }); }
DEXAPI void CSharp_dex_gdb_TypeList_Clear(void* p) { guard([&] { obj<TypeList>(p)->v.clear(); }); }
DEXAPI void* CSharp_dex_gdb_TypeList_PrivateIterator(void* p) { return listIterator<TypeList, int32_t>(p); }
DEXAPI void CSharp_delete_dex_gdb_TypeListIterator(void* p) { delete (ListIterator<int32_t>*)p; }
DEXAPI int32_t CSharp_dex_gdb_TypeListIterator_HasNext(void* p) { return hasNext<int32_t>(p); }
DEXAPI int32_t CSharp_dex_gdb_TypeListIterator_Next(void* p) { return guard<int32_t>(0, [&] { return next<int32_t>(p); }); }

DEXAPI void* CSharp_new_dex_gdb_AttributeList() { return guard<void*>(nullptr, [] { return (void*)new AttributeList(); }); }
DEXAPI void CSharp_delete_dex_gdb_AttributeList(void* p) { delete (AttributeList*)p; }
DEXAPI int32_t CSharp_dex_gdb_AttributeList_Count(void* p) { return guard<int32_t>(0, [&] { return (int32_t)obj<AttributeList>(p)->v.size(); }); }
DEXAPI void CSharp_dex_gdb_AttributeList_Add(void* p, int32_t e) { guard([&] { obj<AttributeList>(p)->v.push_back(e); }); }
DEXAPI void CSharp_dex_gdb_AttributeList_Clear(void* p) { guard([&] { obj<AttributeList>(p)->v.clear(); }); }
DEXAPI void* CSharp_dex_gdb_AttributeList_PrivateIterator(void* p) { return listIterator<AttributeList, int32_t>(p); }
DEXAPI void CSharp_delete_dex_gdb_AttributeListIterator(void* p) { delete (ListIterator<int32_t>*)p; }
DEXAPI int32_t CSharp_dex_gdb_AttributeListIterator_HasNext(void* p) { return hasNext<int32_t>(p); }
DEXAPI int32_t CSharp_dex_gdb_AttributeListIterator_Next(void* p) { return guard<int32_t>(0, [&] { return next<int32_t>(p); }); }
