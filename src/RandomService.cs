/*
 * Wraps a seeded System.Random, so the same seed gives the same sequence. All methods are virtual,
 * so they can be overridden.
 */
using System;
using System.Collections.Generic;

public class RandomService
{
    readonly Random _random;

    public RandomService(int seed)
    {
        _random = new Random(seed);
    }

    public virtual bool Bool(float chance)
    {
        // Chance 0.25 is true for about a quarter of calls. Chance 0 is never true and 1 is always
        // true, since Float stays below 1.
        return Float() < chance;
    }

    public virtual int Int()
    {
        return _random.Next();
    }

    public virtual int Int(int maxValue)
    {
        return _random.Next(maxValue);
    }

    public virtual int Int(int minValue, int maxValue)
    {
        return _random.Next(minValue, maxValue);
    }

    public virtual float Float()
    {
        return (float) _random.NextDouble();
    }

    public virtual float Float(float minValue, float maxValue)
    {
        return minValue + (maxValue - minValue) * Float();
    }

    public virtual T Element<T>(IList<T> elements)
    {
        // Next's upper bound is exclusive, so indexes 0 to Count-1 can be picked; an empty list
        // throws on indexing.
        return elements[Int(0, elements.Count)];
    }
}
