// Stand-in for AutoMapper 4's static API (Profile.Configure, Mapper.CreateMap), which no served version has.
using System;
using System.Collections.Generic;

namespace AutoMapper
{
    public abstract class Profile
    {
        protected virtual void Configure() { }
        internal void Load() => Configure();
    }

    public static class Mapper
    {
        static readonly HashSet<(Type, Type)> Maps = new();

        public static void CreateMap<TSource, TDestination>() { lock (Maps) Maps.Add((typeof(TSource), typeof(TDestination))); }

        public static void AddProfile(Profile pProfile) => pProfile.Load();

        public static TDestination Map<TDestination>(object pSource)
        {
            var s = pSource.GetType();
            // An unmapped pair throws InvalidOperationException in this stub, whereas AutoMapper
            // throws its own AutoMapperMappingException.
            lock (Maps) if (!Maps.Contains((s, typeof(TDestination))))
                throw new InvalidOperationException($"No map from {s.Name} to {typeof(TDestination).Name}.");
            var d = Activator.CreateInstance<TDestination>();
            foreach (var p in typeof(TDestination).GetProperties())
                if (s.GetProperty(p.Name) is { } q && p.CanWrite) p.SetValue(d, q.GetValue(pSource));
            return d;
        }
    }
}
