/*
 * Registers two-way AutoMapper mappings between the domain tsbInspect entity and tsbInspectDTO
 * when this profile is configured.
 */
using AutoMapper;
using tsbInspectT.Domain;
using tsbInspectT.Domain.DTOs;

namespace tsbInspectT.Interface.AutoMapperProfile
{
    public class tsbInspectProfile : Profile
    {
        protected override void Configure()
        {
            Mapper.CreateMap<Domain.tsbInspect, tsbInspectDTO>();
            // The reverse map lets DTO data be mapped back into domain entities.
            Mapper.CreateMap<tsbInspectDTO, Domain.tsbInspect>();
        }
    }
}
